/*
 * Maps a Windows Forms DialogResult onto the matching Mensagem.WindowsDialogResult member, one
 * value at a time, so dialog outcomes can be passed to code that uses that enum rather than the
 * Windows Forms type.
 */
using System.Windows.Forms;
using BriveVan.Global;
using BriveVan.Global.GlobalUtil;
using CALTARIXLib;

namespace BriveVan.Componentes.Util
{
	///<summary>
	///	Classe estática com utilidades relacionadas com WindowsForms
	///</summary>
	public static class Windows
	{
		
		public static Mensagem.WindowsDialogResult CastDialogResult(DialogResult dialogResult)
		{
			// The Cancel start value only survives until the chain below, because every branch,
			// including the final else, assigns oReturn.
			Mensagem.WindowsDialogResult oReturn = Mensagem.WindowsDialogResult.Cancel;
			
			if (dialogResult==DialogResult.None) oReturn=Mensagem.WindowsDialogResult.None;
			else if (dialogResult==DialogResult.OK) oReturn=Mensagem.WindowsDialogResult.OK;
			else if (dialogResult==DialogResult.Cancel) oReturn=Mensagem.WindowsDialogResult.Cancel;
			else if (dialogResult==DialogResult.Abort) oReturn=Mensagem.WindowsDialogResult.Abort;
			else if (dialogResult==DialogResult.Retry) oReturn=Mensagem.WindowsDialogResult.Retry;
			else if (dialogResult==DialogResult.Ignore) oReturn=Mensagem.WindowsDialogResult.Ignore;
			else if (dialogResult==DialogResult.Yes) oReturn=Mensagem.WindowsDialogResult.Yes;
			else if (dialogResult==DialogResult.No) oReturn=Mensagem.WindowsDialogResult.No;
			else oReturn = Mensagem.WindowsDialogResult.None;
			
			return oReturn;
		}
	}
}
