#region Bibliotecas
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using EVRANO.Extensions;
using CALTARIX.Std.Extensions;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe Utilizada para cadastrar um Centro de Custo Percentual a um Tipo_Movimento_Contabilizacao, 
    /// é utilizada para reparticionamento em contabilização operacional.
    /// </summary>
    public class clsTipo_Movimento_Contabilizacao_CC : ClasseBase
    {
        /// <summary>
        /// The movement type is loaded lazily from its text id and cached. An empty or whitespace
        /// id means no link, and the getter returns null without a query.
        /// </summary>
        public clsTipo_Movimento_Contabilizacao Tipo_Movimento_Contabilizacao
        {
            get
            {
                if (myTipo_Movimento_Contabilizacao == null && !myMtacc_mtylc_id.IsNullOrWhiteSpace())
                {
                    // If the shared connection is open, the movement type reuses it. Otherwise it
                    // opens its own connection from the connection string, and that connection is
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        // The result of Carregar is not checked. The object is cached and returned
                        // even when no row was found.
                        myTipo_Movimento_Contabilizacao.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Contabilizacao = new clsTipo_Movimento_Contabilizacao(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Contabilizacao.ID = myMtacc_mtylc_id;
                        myTipo_Movimento_Contabilizacao.Carregar();
                        myTipo_Movimento_Contabilizacao.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Contabilizacao;
            }
            set
            {
                myTipo_Movimento_Contabilizacao = value;
                // Assigning null sets the id to an empty string, which the getter reads as "no
                // link".
                myMtacc_mtylc_id = myTipo_Movimento_Contabilizacao != null ? myTipo_Movimento_Contabilizacao.ID : string.Empty;
            }
        }
        private string myMtacc_mtylc_id = string.Empty;

        private clsTipo_Movimento_Contabilizacao myTipo_Movimento_Contabilizacao = null;
        /// <summary>
        /// The cost centre uses the same lazy load as the movement type. An empty key makes the
        /// getter return null.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                if (myCentro_Custo_Receita == null && !myMtacc_acco_fkey.IsNullOrWhiteSpace())
                {
                    // The cost centre shares the open connection, or opens and closes one of its
                    // own.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                    }
                    else
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Receita.ID = myMtacc_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                        myCentro_Custo_Receita.Conexao.Fechar();
                    }
                }

                return myCentro_Custo_Receita;
            }
            set
            {
                myCentro_Custo_Receita = value;
                // Assigning null sets the key to an empty string, which the getter reads as "no
                // link".
                myMtacc_acco_fkey = myCentro_Custo_Receita != null ? myCentro_Custo_Receita.ID : string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;

        private string myMtacc_acco_fkey = string.Empty;

        private clsCentro_Custo_Receita myCentro_Custo_Receita = null;

        public double Percentual { get; set; } = 0;

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor básico</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao) : base(objSessao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão diferente da default</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="sString_Conexao">String de Conexão</param>
        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>Sub classe do tipo construtor que chama o construtor da classe modelo
        /// <para>Construtor para utilizar uma conexão já em uso de outra classe, reaproveitando a conexão.</para>
        /// </summary>
        /// <param name="objSessao">Objeto do tipo <see cref="clsSessao">clsSessao</see></param>
        /// <param name="objConexao">Objeto <see cref="ConexaoSqlClient">ConexaoSqlClient</see> que será utilizado para conectar com o banco de dados</param>
        public clsTipo_Movimento_Contabilizacao_CC(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>Sub Salvar
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>Sub Inserir
        /// <para> Realizar a inserção do objeto da classe <see cref="clsTipo_Movimento_Contabilizacao_CC">clsTipo_Movimento_Contabilizacao_CC</see> no banco de dados. </para>
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure myQry = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Inserir");
            myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myQry.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, myMtacc_mtylc_id, false);
            // Reading this property may query the database to load the cost centre. An empty key
            // sends NULL to the procedure.
            if (Centro_Custo_Receita != null)
                myQry.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, myMtacc_acco_fkey, false);
            else
                myQry.Adicionar_Parametro("@mtacc_acco_fkey", SqlDbType.Char, DBNull.Value, false);
            // Percentual is this cost centre's share of the split entry. It is passed as Decimal.
            myQry.Adicionar_Parametro("@mtacc_percent", SqlDbType.Decimal, Percentual, false);
            
            //executa a inserção no banco de dados e pega o retorno do ID inserido
            try
            {
                myConexao.Executar_Stored_Procedure(myQry);
                // ID and myCarregado change only after the procedure succeeds. On failure, ID
                // keeps its previous value.
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>Função Carregar
        ///<para>Carrega as informações o objeto da classe <see cref="clsTipo_Movimento_Contabilizacao_CC">clsTipo_Movimento_Contabilizacao_CC</see> com base na ID.</para>
        ///</summary>
        /// <returns><see cref="Boolean">Boolean</see></returns>
        public bool Carregar()
        {
            //testa se foi inserido o atributo obrigatorio antes da consulta
            if (string.IsNullOrWhiteSpace(ID))
            {
                // An empty or whitespace ID stops the load before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure myQry = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_CC_Carregar_ID");

            //atributos tipo parâmetros
            myQry.Adicionar_Parametro("@mtacc_id", SqlDbType.Int, ID, false);

            //busca o resultado no banco de dados
            try
            {
                // Any database failure is rethrown through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(myQry, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            //testa se a consulta retornou resultado e preenche os atributos da classe
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //chama a função para carregar as áreas da memória
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            // This is false when no row matched. In that case every field keeps its previous
            // value.
            bool _functionReturnValue = (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0);
            myQry.Retorno_DataSet.Dispose();
            myQry = null;

            //retorna se a consulta retornou resultado ou não
            return _functionReturnValue;
        }

        /// <summary>Procedimento _Carregar_Campos
        ///<para>Função privada que cria objetos na memória para cada uma das tabelas relacionadas</para>
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // This marks the object as loaded from the database.
            myCarregado = true;

            //Atributos da própria tabela
            ID = dsQry.Tables[0].Rows[0]["mtacc_id"].ToString();
            // A DBNull id becomes an empty string here, which the getter treats as no movement
            // type.
            myMtacc_mtylc_id = dsQry.Tables[0].Rows[0]["mtacc_mtylc_id"].ToString();
            // Dropping the cached object makes the getter reload it for the new id.
            myTipo_Movimento_Contabilizacao = null;
            // A NULL cost centre becomes an empty key, so the getter returns null and Inserir
            // sends NULL again.
            myMtacc_acco_fkey = dsQry.Tables[0].Rows[0]["mtacc_acco_fkey"].ToString();
            myCentro_Custo_Receita = null;
            Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["mtacc_percent"]);

        }
    }

}
