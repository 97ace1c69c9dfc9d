/*
 * A mutable pair of doubles; the setters change the object in place, so every holder of the same
 * DPoint sees the change.
 */
namespace NCXNet {
	public class DPoint {
		
		private double x;
		private double y;
		
		public DPoint(double x, double y) {
			this.x = x;
			this.y = y;
		}
		
		public DPoint() {
			this.x = 0;
			this.y = 0;
		}
		
		public double getX() {
			return x;
		}
		public void setX(double x) {
			this.x = x;
		}
		
		public double getY() {
			return y;
		}
		public void setY(double y) {
			this.y = y;
		}
	}
}
