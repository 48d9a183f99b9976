namespace form
{
	public partial class DebugForm : MyFormBase
	{
		void Update_param() { throw new System.NotImplementedException(); } // GEN
		void Update_gameParam() { throw new System.NotImplementedException(); } // GEN
		void Update_window() { throw new System.NotImplementedException(); } // GEN
	}
}
