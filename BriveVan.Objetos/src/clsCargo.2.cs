using System;
using System.Data;
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.SPED;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos {
    /// <summary>
    /// Cadastro de Cargos
    /// </summary>
    public class clsCargo : ClasseBase {
        #region Propriedades

        private string myID = string.Empty;

        /// <summary>
        /// Campo, pkey da tabela de cargos (chave primária)
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myCodigo = string.Empty;

        /// <summary>
        /// Campo, posi_code, código do cargo (único)
        /// </summary>
        public string Codigo
        {
            get { return myCodigo; }
        }

        private string myDescricao = string.Empty;

        /// <summary>
        /// Campo, posi_desc, descrição do cargo
        /// </summary>
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        private string myObservacao = string.Empty;

        /// <summary>
        /// Campo, posi_memo, observação do cargo
        /// </summary>
        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        private DateTime myData_Exportacao = DateTime.MinValue;

        /// <summary>
        /// Campo, posi_expo_date, data de exportação do cargo
        /// </summary>
        public DateTime Data_Exportacao
        {
            get { return myData_Exportacao; }
            set { myData_Exportacao = value; }
        }

        private string myDescricao_Ingles = string.Empty;

        /// <summary>
        /// Campo, posi_desc_en, descrição em ingles do cargo
        /// </summary>
        public string Descricao_Ingles
        {
            get { return myDescricao_Ingles; }
            set { myDescricao_Ingles = value; }
        }

        private string myDescricao_Espanhol = string.Empty;

        /// <summary>
        /// Campo, posi_desc_es, descrição em espanhol do cargo
        /// </summary>
        public string Descricao_Espanhol
        {
            get { return myDescricao_Espanhol; }
            set { myDescricao_Espanhol = value; }
        }

        private int myContador = 0;
        /// <summary>
        /// campo posi_contador
        /// </summary>
        public int Contador
        {
            get { return myContador; }
        }

        private bool myInativo = false;
        /// <summary>
        /// Indica se o cargo está inativo
        /// </summary>
        public bool Inativo
        {
            get { return myInativo; }
            set { myInativo = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Cria a classe um novo objeto para o cargo, utilizando a mesma conexão da sessão
        /// </summary>
        /// <param name="objSessao">sessão do CALTARIX</param>
        public clsCargo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Cria a classe um novo objeto para o cargo, utilizando uma outra conexão diferente da sessão atual
        /// </summary>
        /// <param name="objSessao">sessão do CALTARIX</param>
        /// <param name="sString_Conexao">conexão do banco de dados</param>
        public clsCargo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        
        /// <summary>
        /// Cria a classe um novo objeto para o cargo, utilizando uma conexão personalizada
        /// </summary>
        /// <param name="objSessao">sessão do CALTARIX</param>
        /// <param name="objConexao">conexão do banco de dados</param>
        public clsCargo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos Públicos


        /// <summary>
        /// Método que salva uma instância da propriedade na tabela do banco de dados.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // A blank ID means a new record. The insert procedure hands back the new key
                // through the return parameter "@chave".
                objSP = new Stored_Procedure("sp_clsCargos_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsCargos_Salvar_Atualizar");
                // Codigo and Contador are never sent. They are read-only here and can only be
                // filled by loading from the database.
                objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);
            }

            objSP.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@posi_memo", SqlDbType.VarChar, this.Observacao);
            // DateTime.MinValue stands for "no date", so it is written as NULL instead of a date.
            if (this.Data_Exportacao != DateTime.MinValue)
                objSP.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, this.Data_Exportacao);
            else
                objSP.Adicionar_Parametro("@posi_expo_date", SqlDbType.DateTime, DBNull.Value);
            objSP.Adicionar_Parametro("@posi_desc_en", SqlDbType.VarChar, this.Descricao_Ingles);
            objSP.Adicionar_Parametro("@posi_desc_es", SqlDbType.VarChar, this.Descricao_Espanhol);
            // The flag is passed as 0 or 1 for the Bit parameter.
            objSP.Adicionar_Parametro("@posi_inativo", SqlDbType.Bit, System.Convert.ToInt32(myInativo));
            

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is checked again after the call: it is still blank only on an insert, and then it
            // takes the generated key.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Método que carrega os dados de um registro da tabela
        /// </summary>
        /// <returns>true se carregado com sucesso</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCargos_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myID = dsQry.Tables[0].Rows[0]["posi_pkey"].ToString();
            this.myCodigo = dsQry.Tables[0].Rows[0]["posi_code"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["posi_desc"].ToString();
            this.myObservacao = dsQry.Tables[0].Rows[0]["posi_memo"].ToString();
            // A NULL column gives an empty string from ToString, so the date stays at its previous
            // value, usually MinValue, instead of failing in Convert.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["posi_expo_date"].ToString()))
                this.myData_Exportacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["posi_expo_date"]);
            this.myDescricao_Ingles = dsQry.Tables[0].Rows[0]["posi_desc_en"].ToString();
            this.myDescricao_Espanhol = dsQry.Tables[0].Rows[0]["posi_desc_es"].ToString();
            // These conversions throw if the column comes back NULL, because Convert of DBNull to
            // a value type fails.
            this.myContador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["posi_contador"]);
            this.myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["posi_inativo"]);
            this.myCarregado = true;
        }

        /// <summary>
        /// Método que exclui o Cargo atual.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCargo_Excluir");
            // The delete parameter is named after the column, unlike "@ID" in the load and update
            // procedures.
            objSP.Adicionar_Parametro("@posi_pkey", SqlDbType.Char ,this.myID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        #endregion
    }
}
