/*
 * Event data for a search request: the typed code, whether F3 or ENTER triggered it, and a key
 * list for handlers to fill. Chaves is created once and has no setter, so handlers add to the same
 * list.
 */
using System;
using System.Collections.Generic;

public class CALTARIXPesistencia_Multi_ProcurarEventArgs : EventArgs
{
    public enum eOrigem_Solicitacao
    {
        Origem_Tecla_F3 = 1,
        Origem_Tecla_ENTER = 2
    };

    private List<CALTARIXPesistencia_Multi_Chaves> myChaves = new List<CALTARIXPesistencia_Multi_Chaves>();

    public List<CALTARIXPesistencia_Multi_Chaves> Chaves { get { return myChaves; } }
    public string Codigo_Digitado { get; set; }
    /// <summary>
    /// Settable only inside this assembly.
    /// </summary>
    public eOrigem_Solicitacao Origem_Solicitacao { get; internal set; }   
}
