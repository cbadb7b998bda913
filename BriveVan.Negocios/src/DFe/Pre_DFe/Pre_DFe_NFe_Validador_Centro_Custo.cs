/*
 * Presents one loaded cost-center allocation of a pre-invoice as a read-only grid row showing the
 * cost center's name, its percentage and the record ID. Carregar must run before any GridCol_
 * property is read, since each one reads the record it creates.
 */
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
    public class Pre_DFe_NFe_Validador_Centro_Custo : ClasseBaseConexao
    {
        public clsPre_DFe_NFe_Centro_Custo Pre_DFe_NFe_Centro_Custo { get; private set; }

        public string GridCol_Nome
        {
            get
            {
                // Reads through the linked cost center object, so the loaded record must have it
                // set or this throws.
                return Pre_DFe_NFe_Centro_Custo.Centro_Custo.Nome;
            }
        }

        public decimal GridCol_Percentual
        {
            get
            {
                return Pre_DFe_NFe_Centro_Custo.Percentual;
            }
        }

        public string GridCol_ID
        {
            get
            {
                return Pre_DFe_NFe_Centro_Custo.ID;
            }
        }

        #region Construtores

        public Pre_DFe_NFe_Validador_Centro_Custo(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Validador_Centro_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Validador_Centro_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        public void Carregar(string sID)
        {
            // Each call replaces the record, built with the global current session and this
            // instance's connection.
            Pre_DFe_NFe_Centro_Custo = new clsPre_DFe_NFe_Centro_Custo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Centro_Custo.ID = sID;
            Pre_DFe_NFe_Centro_Custo.Carregar();
        }
    }
}
