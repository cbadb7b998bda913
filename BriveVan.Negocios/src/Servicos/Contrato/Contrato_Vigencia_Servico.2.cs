/*
 * Holds one service line of a contract term for display and editing. Carregar fills the grid
 * properties from a data row and builds the backing record with the shared connection and the
 * row's ID. The two update methods then each write a single attribute of that record, so Carregar
 * must run before either of them. Each update opens its own connection from the logon string,
 * attaches it only for that call, then closes and detaches it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;




namespace BriveVan.Negocios.Servicos.Contrato
{

    #region Contrato_Vigencia_Servico
    public class Contrato_Vigencia_Servico : ClasseBaseConexao, INotifyPropertyChanged
    {

        #region INotifyPropertyChanged_Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged_Implementation



        private clsContrato_Vigencia_Servico myServico;
        public clsContrato_Vigencia_Servico Servico 
        {
            get { return myServico; }
            private set { myServico = value; NotifyPropertyChanged(); }
        }

        public Int32 GridCol_ID { get; private set; }
        public Int32 GridCol_Ordem { get; private set; }
        public String GridCol_Servico_ID { get; private set; }
        public String GridCol_Servico_Codigo { get; private set; }
        public String GridCol_Servico_Descricao { get; private set; }
        public Decimal GridCol_Valor_Recorrente { get; set; }
        public String GridCol_Observacoes { get; set; }


        public Contrato_Vigencia_Servico(clsSessao objSessao) 
            : base(objSessao) { }


        public Contrato_Vigencia_Servico(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao) {  }


        public Contrato_Vigencia_Servico(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao) { }



        /// <summary>
        /// Only the ID is set on the record here, and the grid values come straight from the row. A
        /// null ctrsv_ordem or ctrsv_valor_recorrente makes the conversion throw, while null text
        /// columns become empty strings.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            
            myServico = new clsContrato_Vigencia_Servico(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myServico.ID = Convert.ToInt32(dr["ctrsv_id"]);

            GridCol_ID = Convert.ToInt32(dr["ctrsv_id"]);
            GridCol_Ordem = Convert.ToInt32(dr["ctrsv_ordem"]);
            GridCol_Servico_ID = dr["ctrsv_prod_fkey"].ToString();
            GridCol_Servico_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Servico_Descricao = dr["prod_desc"].ToString();
            GridCol_Valor_Recorrente = Convert.ToDecimal(dr["ctrsv_valor_recorrente"]);
            GridCol_Observacoes = dr["ctrsv_observacoes"].ToString();
        }


        /// <summary>
        /// Writes the "Valor_Recorrente" attribute as a decimal and returns that call's result.
        /// Exceptions are returned as well. GridCol_Valor_Recorrente is not changed here.
        /// </summary>
        public Exception Atualizar_Valor_Recorrente(Decimal dValor)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myServico.Conexao = objConexao;
                return myServico.Atualizar_Atributo(myServico, "Valor_Recorrente", dValor, CALTARIX.SQLEdit.eSQLEdit_DataType.eDecimal);
            }
            catch (Exception e_)
            {
                return e_;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Detaching after every call leaves the record with no connection between updates,
                // so each update must attach its own.
                myServico.Conexao = null;
            }
            
        }


        /// <summary>
        /// Follows the same pattern as Atualizar_Valor_Recorrente, writing the "Observacoes"
        /// attribute as a string. GridCol_Observacoes is not changed here.
        /// </summary>
        public Exception Atualizar_Observacoes(String observacoes)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myServico.Conexao = objConexao;
                return myServico.Atualizar_Atributo(myServico, "Observacoes", observacoes, CALTARIX.SQLEdit.eSQLEdit_DataType.eString);
            }
            catch (Exception e_)
            {
                return e_;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myServico.Conexao = null;
            }

        }
        

    }
    #endregion Contrato_Vigencia_Servico

}
