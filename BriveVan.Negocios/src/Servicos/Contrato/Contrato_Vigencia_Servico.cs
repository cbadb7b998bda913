/*
 * Wraps one service row of a contract for a grid. Carregar copies a data row into the grid
 * properties and creates the service object with only its ID. The two update methods each write a
 * single attribute of that service through Atualizar_Atributo. Each update uses a fresh connection
 * that is attached to the service for the call, then closed and detached. Carregar must run before
 * either update, because both use the service object it creates.
 */
using System;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using static CALTARIX.SQLEdit;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Servico : ClasseBaseConexao, INotifyPropertyChanged 
    {
        // Classe criada para isolar a funcionalidade de controle do grid e não poluir a grande classe de código das vigências

        clsContrato_Vigencia_Servico myServico;

        // INotifyPropertyChanged Events 
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged Method - Used to trigger event PropertyChanged to all subscribers on this object
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberNameAttribute()] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// The private setter is the only place that raises PropertyChanged; Carregar assigns the
        /// field directly and raises nothing.
        /// </summary>
        public clsContrato_Vigencia_Servico Servico
        {
            get { return myServico; }
            private set
            {
                myServico = value;
                NotifyPropertyChanged();
            }
        }

        #region EsquemaDaGridJQuery

        public int GridCol_ID { get; private set; }
        public int GridCol_Ordem { get; private set; }
        public string GridCol_Servico_ID { get; private set; }
        public string GridCol_Servico_Codigo { get; private set; }
        public string GridCol_Servico_Descricao { get; private set; }

        /// <summary>
        /// Unlike the identity columns above, these two have public setters; the update methods do
        /// not set them.
        /// </summary>
        public decimal GridCol_Valor_Recorrente { get; set; }
        public string GridCol_Observacoes { get; set; }

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        public Contrato_Vigencia_Servico(clsSessao objSessao)
            : base(objSessao)
        {

        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public Contrato_Vigencia_Servico(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public Contrato_Vigencia_Servico(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        #region Carregar
        /// <summary>
        /// Every column read here must be present and non-null for the conversions to succeed.
        /// ctrsv_id is stored both in the service object and in GridCol_ID.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // The service object gets the current session and this instance's connection, but only
            // its ID is set; no other field is loaded from the row.
            myServico = new clsContrato_Vigencia_Servico(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myServico.ID = Convert.ToInt32(dr["ctrsv_id"]);

            GridCol_ID = Convert.ToInt32(dr["ctrsv_id"]);
            GridCol_Ordem = Convert.ToInt32(dr["ctrsv_ordem"]);
            GridCol_Servico_ID = dr["ctrsv_prod_fkey"].ToString();
            GridCol_Servico_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Servico_Descricao = dr["prod_desc"].ToString();

            GridCol_Valor_Recorrente = Convert.ToDecimal(dr["ctrsv_valor_recorrente"]);
            GridCol_Observacoes = dr["ctrsv_observacoes"].ToString();
        }
        #endregion

        #region Atualizar_Valor_Recorrente
        public Exception Atualizar_Valor_Recorrente(decimal dValor)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // A new connection built from the global logon string is used, not the one given
                // at construction.
                objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                myServico.Conexao = objConexao;

                // The service is passed both as target and as argument, with the attribute name
                // and a numeric type. The exception or null that Atualizar_Atributo returns is
                // passed back unchanged.
                return myServico.Atualizar_Atributo(myServico, "Valor_Recorrente", dValor, eSQLEdit_DataType.sqlEdit_Number);
            }
            catch (Exception ae)
            {
                return ae;
            }
            finally
            {
                //Fechando acesso ao banco de dados;
                if (objConexao != null)
                {
                    // The connection is closed only when it is open, so an attempt that never
                    // opened it is left alone.
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }

                // Detached on every path, so the service does not keep a closed connection between
                // calls.
                myServico.Conexao = null;
            }
        }
        #endregion

        #region Atualizar_Observacoes
        public Exception Atualizar_Observacoes(String observacoes)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                myServico.Conexao = objConexao;

                // Same flow as Atualizar_Valor_Recorrente, but the value is sent as a string type.
                return myServico.Atualizar_Atributo(myServico, "Observacoes", observacoes, eSQLEdit_DataType.sqlEdit_String);
            }
            catch (Exception ae)
            {
                return ae;
            }
            finally
            {
                //Fechando acesso ao banco de dados;
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }

                myServico.Conexao = null;
            }
        }
        #endregion
    }
}
