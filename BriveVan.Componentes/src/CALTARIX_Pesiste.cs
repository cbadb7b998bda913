/*
 * Event data for a multi-key lookup request. It records whether F3 or ENTER triggered it and the
 * code the user typed. Its Chaves list of primary key, code and description entries starts empty
 * and can be filled but not replaced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

public class CALTARIXPesistencia_Multi_ProcurarEventArgs : EventArgs
{
    public enum eOrigem_Solicitacao
    {
        Origem_Tecla_F3 = 1,
        Origem_Tecla_ENTER = 2,
    }

    public CALTARIXPesistencia_Multi_ProcurarEventArgs() { }

    /// <summary>
    /// The setter is internal, so only code in the same assembly sets the origin.
    /// </summary>
    public eOrigem_Solicitacao Origem_Solicitacao { get; internal set; }

    private List<CALTARIXPesistencia_Multi_Chaves> myChaves = new List<CALTARIXPesistencia_Multi_Chaves>();
    public List<CALTARIXPesistencia_Multi_Chaves> Chaves
    {
        get { return myChaves; }
    }

    public string Codigo_Digitado { get; set; }
}

public class CALTARIXPesistencia_Multi_Chaves
{
    public string Chave_Primaria { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }

    public CALTARIXPesistencia_Multi_Chaves() { }
}
