/*
 * Base class that records the NCXNetBar an element belongs to; the parent stays null until
 * setParentBar is called.
 */
namespace NCXNet {
	public class BarElement {
		
		private NCXNetBar m_parentBar;
		
		public BarElement() {
			m_parentBar = null;
		}

		public void setParentBar(NCXNetBar bar) {
			m_parentBar = bar;
		}
		
		public NCXNetBar getParentBar() {
			return m_parentBar;
		}
	}
	
}
