using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa regras de negócio da tabela de visitas da portaria, e todas as relações dessa tabela na base de dados.
    /// </summary>
    public class clsPortaria_Visita : ClasseBase
    {
        #region Criação dos campos internos

        private string myID = string.Empty;
        private string myVistt_cont_id = string.Empty;
        private clsContato myContato = null;
        private string myEmpresa = string.Empty;
        private string myVistt_anfitriao_empl_fkey = string.Empty;
        private clsFuncionario myAnfitriao = null;
        private DateTime myEntrada = DateTime.MinValue;
        private DateTime mySaida = DateTime.MinValue;
        private string myMotivo_Visita = string.Empty;
        private string myVeiculo_Modelo = string.Empty;
        private string myVeiculo_Placa = string.Empty;
        #endregion

        #region Criação das propriedades públicas

        /// <summary>
        /// Identificador único da classe sendo [Integer].
        /// </summary>
        public string ID 
        { 
            get { return myID;} 
            set { myID = value; } 
        }

        /// <summary>
        /// Campo [Contato] da classe, sendo [Contato].
        /// </summary>
        public clsContato Contato
        {
            get { return myContato; }
            set { myContato = value; }
        }


        /// <summary>
        /// Campo [Empresa] da classe, sendo [String].
        /// </summary>
        public string Empresa
        {
            get { return myEmpresa; }
            set { myEmpresa = value; }
        }


        /// <summary>
        /// Campo [Anfitrião] da classe, sendo [Funcionario (Colaborador)].
        /// </summary>
        public clsFuncionario Anfitriao
        {
            // Loads the host lazily from the stored key on first access. It reuses an open shared
            // connection, or else opens its own from the connection string and closes it after
            // loading.
            get
            {
                if (myAnfitriao == null && myVistt_anfitriao_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAnfitriao = new clsFuncionario(mySessao,myConexao);
                        myAnfitriao.ID = myVistt_anfitriao_empl_fkey;
                        myAnfitriao.Carregar();
                    }
                    else
                    {
                        myAnfitriao = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myAnfitriao.ID = myVistt_anfitriao_empl_fkey;
                        myAnfitriao.Carregar();
                        myAnfitriao.Conexao.Fechar();

                    }
                }
                return myAnfitriao;
            }
            set 
            { 
                myAnfitriao = value;
               // The host setter copies the host's ID into the stored key, so a null host throws
               // here.
               myVistt_anfitriao_empl_fkey = myAnfitriao.ID;
            }
        }


        /// <summary>
        /// Campo [Entrada] da classe, sendo [DateTime].
        /// </summary>
        public DateTime Entrada
        {
            get { return myEntrada; }
            set { myEntrada = value; }
        }


        /// <summary>
        /// Campo [Saida] da classe, sendo [DateTime].
        /// </summary>
        public DateTime Saida
        {
            get { return mySaida; }
            set { mySaida = value; }
        }


        /// <summary>
        /// Campo [Motivo_Visita] da classe, sendo [String].
        /// </summary>
        public string Motivo_Visita
        {
            get { return myMotivo_Visita; }
            set { myMotivo_Visita = value; }
        }


        /// <summary>
        /// Campo [Veiculo_Modelo] da classe, sendo [String].
        /// </summary>
        public string Veiculo_Modelo
        {
            get { return myVeiculo_Modelo; }
            set { myVeiculo_Modelo = value; }
        }


        /// <summary>
        /// Campo [Veiculo_Placa] da classe, sendo [String].
        /// </summary>
        public string Veiculo_Placa
        {
            get { return myVeiculo_Placa; }
            set { myVeiculo_Placa = value; }
        }

        
        #endregion

        #region Construtores

        public clsPortaria_Visita(clsSessao objSessao) : base(objSessao) { }
        public clsPortaria_Visita(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPortaria_Visita(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Funções/Métodos

        /// <summary>
        /// Salva os dados no banco de dados (insert/update) na tabela de visitas.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objProcedure;
            // A blank ID means a new record: the insert procedure returns the new key in @chave.
            // Otherwise the row with that ID is updated.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Inserir");
                objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Salvar_Atualizar");
                objProcedure.Adicionar_Parametro("@vistt_id", SqlDbType.Int, myID);
            }

            // An assigned Contato or Anfitriao is sent; otherwise the key read by _Carregar_Campos,
            // which clears both objects.
            objProcedure.Adicionar_Parametro("@vistt_cont_id", SqlDbType.Int, myContato != null ? myContato.ID : myVistt_cont_id);
            objProcedure.Adicionar_Parametro("@vistt_empresa", SqlDbType.VarChar, myEmpresa);
            objProcedure.Adicionar_Parametro("@vistt_anfitriao_empl_fkey", SqlDbType.VarChar, myAnfitriao != null ? myAnfitriao.ID : myVistt_anfitriao_empl_fkey);
            objProcedure.Adicionar_Parametro("@vistt_entrada", SqlDbType.DateTime, myEntrada);
            // MinValue marks a visit with no check-out yet and is stored as database NULL.
            if (mySaida != DateTime.MinValue) { objProcedure.Adicionar_Parametro("@vistt_saida", SqlDbType.DateTime, mySaida); } 
            else { objProcedure.Adicionar_Parametro("@vistt_saida", SqlDbType.DateTime, DBNull.Value); }
            objProcedure.Adicionar_Parametro("@vistt_motivo_visita", SqlDbType.VarChar, myMotivo_Visita);
            objProcedure.Adicionar_Parametro("@vistt_veiculo_modelo", SqlDbType.VarChar, myVeiculo_Modelo);
            objProcedure.Adicionar_Parametro("@vistt_veiculo_placa", SqlDbType.VarChar, myVeiculo_Placa);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only after an insert is the generated key taken and the object marked loaded. An
            // update keeps its existing ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Exclui os dados do registro atual do banco de dados da tabela de visitas, tendo como critério (where) o chave primária (ID).
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Excluir_ID");
                objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carregar os dados do registro atual do banco de dados da tabela de visitas, tendo como critério (where) o chave primária (ID).
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_ID");
            objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega a última visita do contato informado
        /// </summary>
        public bool Carregar_Ultima_Visita(clsContato objContato)
        {
            if (objContato == null || string.IsNullOrWhiteSpace(objContato.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objContato"));
            }

            var objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Carregar_Ultima_Visita");
            objProcedure.Adicionar_Parametro("@vistt_cont_id", SqlDbType.Int, objContato.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }



        /// <summary>
        /// Carregar as regras de negócio da visita, com os dados retornados de outros procedimentos
        /// </summary>
        /// <param name="dsQry">Dataset de retorno, carrega em qualquer campo a retornar.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. A NULL check-out converts to an empty string, and in
            // that case Saida is reset to DateTime.MinValue.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["vistt_id"].ToString();
            myVistt_cont_id = dsQry.Tables[0].Rows[0]["vistt_cont_id"].ToString();
            myContato = null;
            myEmpresa = dsQry.Tables[0].Rows[0]["vistt_empresa"].ToString();
            myVistt_anfitriao_empl_fkey = dsQry.Tables[0].Rows[0]["vistt_anfitriao_empl_fkey"].ToString();
            myAnfitriao = null;
            myEntrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vistt_entrada"]);
            if (dsQry.Tables[0].Rows[0]["vistt_saida"].ToString() != string.Empty)
            {
                mySaida = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vistt_saida"]);
            }
            else
            {
                mySaida = DateTime.MinValue;
            }
            myMotivo_Visita = dsQry.Tables[0].Rows[0]["vistt_motivo_visita"].ToString();
            myVeiculo_Modelo = dsQry.Tables[0].Rows[0]["vistt_veiculo_modelo"].ToString();
            myVeiculo_Placa = dsQry.Tables[0].Rows[0]["vistt_veiculo_placa"].ToString();
        }

        /// <summary>
        /// Atualiza o registro de saída para encerrar a visita
        /// </summary>
        public void Concluir_Visita(DateTime dData_Saida)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));                
            }

            var objProcedure = new Stored_Procedure("sp_clsPortaria_Visita_Encerrar_ID");
            objProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            objProcedure.Adicionar_Parametro("@Data_Encerramento", SqlDbType.DateTime, dData_Saida);
            

            try
            {
                myConexao.Executar_Stored_Procedure(objProcedure);
                mySaida = dData_Saida;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
