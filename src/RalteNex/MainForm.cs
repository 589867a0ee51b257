/*
 * The other half of MainForm: the closing handler and the database access check.
 */
using System.ComponentModel;

namespace RalteNex
{
	public partial class MainForm
	{
		//------------------------------------------------------------------
		private void MainForm_Closing(object sender, CancelEventArgs e)
		{
			// CloseApplication may have closed the trace log already
			if (traceLog != null && traceLog.CanWrite)
			{
				traceLog.Flush();
				traceLog.Close();
			}
		}
		//------------------------------------------------------------------
		private void CheckDbAccess()
		{
			// same steps as LoadData runs before its file check
			GetIwebConnection();
			GetTnsName();
			networkIsAlive = CheckForNetworkAccess(tnsnameDbCnn) == 0;
			if (hasOracleClient && networkIsAlive)
			{
				GetDbConnection();
				tbxOutputWindow.AppendText("FSVeg Database is accessible.\r\n");
			}
		}
	}
}
