/*
 * A record of depth, feedrate, a material flag and an index, kept by CWork in the list that
 * addDepthEntry fills; every field has a public setter, so an entry already in that list can still
 * be changed.
 */
namespace NCXNet {
	public class DepthEntry {
	
		private double depth;
		private double feedrate;
		private bool material;
		private int index;
					
		public void setDepth(double depth) {
			this.depth = depth;
		}
		
		public double getDepth() {
			return depth;
		}
		public void setFeedrate(double feedrate) {
			this.feedrate = feedrate;
		}
		
		public double getFeedrate() {
			return feedrate;
		}
		public void setMaterial(bool material) {
			this.material = material;
		}
		
		public bool getMaterial() {
			return material;
		}
		public void setIndex(int index) {
			this.index = index;
		}
		
		public int getIndex() {
			return index;
		}

		public DepthEntry(double depth, double feedrate, bool material, int index) {
			this.depth = depth;
			this.feedrate = feedrate;
			this.material = material;
			this.index = index;
		}

		/// <summary>
		/// The parameterless form leaves material true and every number 0.
		/// </summary>
		public DepthEntry() {
			depth = 0;
			feedrate = 0;
			material = true;
			index = 0;
		}
	}
}
