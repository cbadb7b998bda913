/*
 * Carries data to event handlers in two argument types, a newly chosen supplier type and the
 * result object of a CNPJ lookup, each set once through the constructor and read-only outside the
 * class.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public class CALTARIX_Alterou_Tipo_Fornecedor_EventArg : EventArgs
    {
        public CALTARIX_Alterou_Tipo_Fornecedor_EventArg(clsTipo_Fornecedor Tipo_Fornecedor_Novo)
        {
            this.Tipo_Fornecedor_Novo = Tipo_Fornecedor_Novo;
        }

        public clsTipo_Fornecedor Tipo_Fornecedor_Novo { get; private set; }

    }

    public class CALTARIX_Consultou_CNPJ_EventArg : EventArgs
    {
        public CALTARIX_Consultou_CNPJ_EventArg(CALTARIX.WSUTIL.ReceitaWs.RootObject Retorno)
        {
            this.Retorno = Retorno;
        }

        /// <summary>
        /// No null check is made, so handlers receive whatever result the raiser passed.
        /// </summary>
        public CALTARIX.WSUTIL.ReceitaWs.RootObject Retorno { get; private set; }

    }
}
