/*
 * Presents one loaded billing duplicate of a pre-invoice as a read-only grid row showing its
 * number, due date and amount. Carregar must run before any GridCol_ property is read, since each
 * one reads the record it creates.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.Pre_DFe;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Cobranca : ClasseBaseConexao
    {
        public clsPre_DFe_NFe_Cobr_Dup Pre_DFe_NFe_Cobr_Dup { get; private set; }

        public String GridCol_nDup
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup.nDup;
            }
        }

        public DateTime GridCol_dVenc
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup.dVenc;
            }
        }

        public decimal GridCol_vDup
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup.vDup;
            }
        }

        #region Construtores

        public Pre_DFe_NFe_Validador_Cobranca(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Validador_Cobranca(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Validador_Cobranca(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Each call replaces the record, built with the global current session and this instance's
        /// connection, then loads it by the given ID.
        /// </summary>
        public void Carregar(string sID)
        {
            Pre_DFe_NFe_Cobr_Dup = new clsPre_DFe_NFe_Cobr_Dup(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Cobr_Dup.ID = sID;
            Pre_DFe_NFe_Cobr_Dup.Carregar();
        }
    }
}
