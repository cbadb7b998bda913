/*
 * Event data for a combo search request: the typed code, which key raised it, and a list of key
 * entries that handlers can fill in.
 */
using System;
using System.Collections.Generic;


public class CALTARIXPesistencia_Combo_ProcurarEventArgs : EventArgs
{
    public enum eOrigem_Solicitacao
    {
        Origem_Tecla_F3 = 1,
        Origem_Tecla_ENTER = 2
    }

    /// <summary>
    /// Left unset, this stays 0, which matches neither named origin.
    /// </summary>
    eOrigem_Solicitacao myOrigem_Solicitacao;
    private List<CALTARIXPesistencia_Combo_Chaves> myChaves = new List<CALTARIXPesistencia_Combo_Chaves>();
    public List<CALTARIXPesistencia_Combo_Chaves> Chaves => myChaves;
    public string Codigo_Digitado { get; set; }
    public eOrigem_Solicitacao Origem_Solicitacao
    {
        get
        {
            return myOrigem_Solicitacao;
        }
        internal set
        {
            myOrigem_Solicitacao = value;
        }
    }
}
