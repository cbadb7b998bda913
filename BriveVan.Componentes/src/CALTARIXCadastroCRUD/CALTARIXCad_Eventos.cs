using System;
using System.Collections.Generic;
using static BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
    /// <summary>
    /// Carries whatever the caller of CALTARIX_Executar_Alreraismo passed. The dictionary is
    /// handed over as the same reference, not copied.
    /// </summary>
    public class CALTARIXCad_Alreraismo_EventArgs : EventArgs
    {
        public CALTARIXCad_Alreraismo_EventArgs(string Origem, Dictionary<string, object> Dicionario)
        {
            this.Origem = Origem;
            this.Dicionario = Dicionario;
        }
        /// <summary>
        /// The constructor always assigns this, so the empty-string default never survives. A null
        /// Origem passed in stays null.
        /// </summary>
        public string Origem { get; } = string.Empty;
        public Dictionary<string, object> Dicionario { get; }
    }

    public class CALTARIXCad_Estado_Antes_EventArgs : EventArgs
    {
        public CALTARIXCad_Estado_Antes_EventArgs(eStatus_Cadastro _Status_Cadastro, eBotao _Botao_Pressionado)
        {
            Status_Cadastro = _Status_Cadastro;
            Botao_Pressionado = _Botao_Pressionado;
        }

        /// <summary>
        /// True para cancelar a operação de troca de estado
        /// </summary>
        public Boolean Cancelar { get; set; } = false;

        /// <summary>
        /// The state before the requested change.
        /// </summary>
        public eStatus_Cadastro Status_Cadastro { get; }

        public eBotao Botao_Pressionado { get; }
    }

    public class CALTARIXCad_Estado_Depois_EventArgs : EventArgs
    {
        public CALTARIXCad_Estado_Depois_EventArgs(eStatus_Cadastro _Status_Cadastro)
        {
            Status_Cadastro = _Status_Cadastro;
        }

        public eStatus_Cadastro Status_Cadastro { get; }
    }
}
