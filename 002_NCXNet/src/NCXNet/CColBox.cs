/*
 * A box given by min and max DPoint corners, all zero by default; setMinPoint changes the existing
 * min object in place, so a DPoint from getMinPoint sees the new values.
 */
namespace NCXNet {
	public class CColBox {
		
		DPoint min;
		DPoint max;
		
		public DPoint getMinPoint() {
			return min;
		}
		
		public DPoint getMaxPoint() {
			return max;
		}
		
		public void setMinPoint(double x, double y) {
			min.setX(x);
			min.setY(y);
		}
		
		public CColBox(double minX, double minY, double maxX, double maxY) {
			min = new DPoint(minX, minY);
			max = new DPoint(maxX, maxY);
		}
		
		public CColBox() {
			min = new DPoint(0, 0);
			max = new DPoint(0, 0);
		}
		
	}
}
