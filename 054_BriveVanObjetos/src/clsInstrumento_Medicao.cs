using System;
using EVRANO;
using CALTARIX;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto para controle dos instrumentos de medição utilizados pela empresa nos ensaios.
    /// </summary>
    public class clsInstrumento_Medicao : ClasseBase
    {
        #region CampoID

        private string myID = string.Empty;

        /// <summary>
        /// Identificador junto ao banco de dados
        /// </summary>      

        public string ID

        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region CampoNome

        private string myNome = string.Empty;

        /// <summary>
        /// Nome descritivo do instrumento de medição
        /// </summary>      

        public string Nome

        {
            get { return myNome; }
            set { myNome = value; }
        }

        #endregion

        #region CampoModelo

        private string myModelo = string.Empty;

        /// <summary>
        /// Modelo do instrumento de medição, também comumente referenciado como ID interno.
        /// Exemplo: XDGS-5567
        /// </summary>      

        public string Modelo

        {
            get { return myModelo; }
            set { myModelo = value; }
        }

        #endregion

        #region CampoPonto_Calibracao

        private string myPonto_Calibracao = string.Empty;

        /// <summary>
        /// Ponto de calibração utilizado para mensurar as variáveis corretas, como "Temperatura média, umidade relativa,
        /// pressão atmosférica, etc.
        /// 
        /// Preferencialmente o valor deverá existir na tabela derivada de enum: att_tp_met_temperatura, att_tp_met_pressao_atmosferica e att_tp_met_umidade_relativa.
        /// Caso um instrumento sirva para mais de um campo, como calibração psicrometrica, informar valores separados por vírgula.
        /// </summary>      

        public string Ponto_Calibracao
        {
            get { return myPonto_Calibracao; }
            set { myPonto_Calibracao = value; }
        }

        #endregion

        #region CampoNumero_Serie

        private string myNumero_Serie = string.Empty;

        /// <summary>
        /// Número de série do fabricante do instrumento de medição.
        /// </summary>      

        public string Numero_Serie

        {
            get { return myNumero_Serie; }
            set { myNumero_Serie = value; }
        }

        #endregion

        #region CampoObservacoes

        private string myObservacoes = string.Empty;

        /// <summary>
        /// Observações gerais sobre o instrumento de medição.
        /// </summary>       

        public string Observacoes

        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        #endregion

        #region CampoInativo

        private Boolean myInativo = false;

        /// <summary>
        /// Estado de ativação dentro da instituição. Instrumentos que tenham saído do uso devem ser marcados como inativos mas não devem ser destruidos caso tenham dados de calibração/aferição
        /// vinculados a eles.
        /// </summary>       

        public Boolean Inativo

        {
            get { return myInativo; }
            set { myInativo = value; }
        }

        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe clsInstrumento_Medicao.
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        public clsInstrumento_Medicao(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// Construtor da classe clsInstrumento_Medicao.
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="sString_Conexao">String de conexão do banco de dados</param>
        public clsInstrumento_Medicao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Construtor da classe clsInstrumento_Medicao.
        /// </summary>
        /// <param name="objSessao">Sessão do sistema</param>
        /// <param name="objConexao">Instância da conexão ConexaoSqlClient</param>
        public clsInstrumento_Medicao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Cruds
        /// <summary>
        /// Carregar os dados no objeto.<br></br>
        /// Verifica se o ID foi informado corretamente.<br></br>
        /// Carrega as informações do banco de dados.<br></br>
        /// </summary>
        /// <returns>Retorna verdadeiro quando existe informação no banco de dados.<br></br>Retorna Falso quando não existe informação no banco de dados.</returns>
        public Boolean Carregar()
        {

            // ID is checked before any database call. Null, empty or whitespace-only all count as
            // missing and raise the translated "field not filled" exception.
            if (string.IsNullOrWhiteSpace(ID))
            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure sp_Carrega = new Stored_Procedure("sp_clsInstrumento_Medicao_Carregar_ID");

            // ID is held as text but sent as SqlDbType.Int, so it must contain the numeric key of
            // the record.
            sp_Carrega.Adicionar_Parametro("@insmd_id", SqlDbType.Int, ID, false);

            try
            {

                myConexao.Carregar_Stored_Procedure(sp_Carrega, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception banex)
            {

                throw Exceptions.Erros.Traduzir_Erro(banex);

            }

            // Only the first row of the first table is read. With zero rows the properties keep
            // whatever values they already had.
            if (sp_Carrega.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {

                _Carregar_Campos(sp_Carrega.Retorno_DataSet);

            }

            // False means no record was found and nothing was loaded, so callers must check the
            // result rather than the property values.
            Boolean bRetorno = sp_Carrega.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp_Carrega.Retorno_DataSet.Dispose();
            sp_Carrega = null;

            return bRetorno;

        }

        private void _Carregar_Campos(DataSet dsQry)
        {

            // The object is marked as loaded before the columns are copied.
            myCarregado = true;

            // Text columns go through ToString, so a NULL column becomes an empty string.
            ID = dsQry.Tables[0].Rows[0]["insmd_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["insmd_nome"].ToString();
            Modelo = dsQry.Tables[0].Rows[0]["insmd_modelo"].ToString();
            Ponto_Calibracao = dsQry.Tables[0].Rows[0]["insmd_ponto_calibracao"].ToString();
            Numero_Serie = dsQry.Tables[0].Rows[0]["insmd_numero_serie"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["insmd_observacoes"].ToString();
            // Convert.ToBoolean throws InvalidCastException on DBNull, so insmd_inativo must never
            // come back NULL.
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["insmd_inativo"]);

        }

        /// <summary>
        /// Salvar o instrumento de medição no banco de dados.<br></br>
        /// Verifica se o ID já foi informado.<br></br>
        /// Se o ID for string.empty, adiciona o registro e recarrega o objeto.<br></br>
        /// Se for preenchido, atualiza o registro.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp_salvar;

            // A blank ID selects the insert procedure. Any other value updates the record with
            // that key.
            if (string.IsNullOrWhiteSpace(ID))
            {

                sp_salvar = new Stored_Procedure("sp_clsInstrumento_Medicao_Inserir");
                // The insert reports the new key through the return parameter @chave, which is
                // read after execution.
                sp_salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            }
            else
            {

                sp_salvar = new Stored_Procedure("sp_clsInstrumento_Medicao_Atualizar");
                sp_salvar.Adicionar_Parametro("@insmd_id", SqlDbType.Int, ID, false);

            }

            sp_salvar.Adicionar_Parametro("@insmd_nome", SqlDbType.VarChar, Nome, false);
            sp_salvar.Adicionar_Parametro("@insmd_modelo", SqlDbType.VarChar, Modelo, false);
            sp_salvar.Adicionar_Parametro("@insmd_ponto_calibracao", SqlDbType.VarChar, Ponto_Calibracao, false);
            sp_salvar.Adicionar_Parametro("@insmd_numero_serie", SqlDbType.VarChar, Numero_Serie, false);
            sp_salvar.Adicionar_Parametro("@insmd_inativo", SqlDbType.Bit, Inativo, false);
            sp_salvar.Adicionar_Parametro("@insmd_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {

                myConexao.Executar_Stored_Procedure(sp_salvar);

            }

            catch (Exception salvar_ex)
            {

                throw Exceptions.Erros.Traduzir_Erro(salvar_ex);

            }

            // ID is still blank only on the insert path. The update path leaves both ID and
            // myCarregado unchanged.
            if (string.IsNullOrWhiteSpace(ID))
            {

                ID = sp_salvar.Retorno_Valor.ToString();
                myCarregado = true;

            }

        }

        /// <summary>
        /// Adiciona uma nova aferição/calibração ao instrumento
        /// </summary>
        /// <param name="dData_Afericao">Data da aferição</param>
        /// <param name="sNumero_Certificado">Número do certificado de aferição</param>
        /// <param name="dValidade">Data de vencimento do certificado de aferição</param>
        public void Adicionar_Afericao(DateTime dData_Afericao, string sNumero_Certificado, DateTime dValidade)
        {

            // A measurement can only be attached to an instrument that already has an ID, so call
            // Salvar first.
            if (string.IsNullOrWhiteSpace(ID))
            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure sp_insert = new Stored_Procedure("sp_clsInstrumento_Medicao_Adicionar_Afericao");
            sp_insert.Adicionar_Parametro("@insma_insmd_id", SqlDbType.Int, ID, false);
            // The measurement date is sent with its time of day, while the validity below is sent
            // as Date, which keeps only the day.
            sp_insert.Adicionar_Parametro("@insma_data", SqlDbType.DateTime, dData_Afericao, false);
            sp_insert.Adicionar_Parametro("@insma_certificado_afericao_num", SqlDbType.VarChar, sNumero_Certificado, false);
            sp_insert.Adicionar_Parametro("@insma_validade", SqlDbType.Date, dValidade, false);

            // This call is not wrapped in Traduzir_Erro, so database errors reach the caller as
            // raised by the connection.
            myConexao.Executar_Stored_Procedure(sp_insert);

        }

        /// <summary>
        /// Exclui a aferição do instrumento indicada pela data
        /// </summary>
        /// <param name="dData_Afericao">Data do registro a ser excluído</param>
        public void Excluir_Afericao(DateTime dData_Afericao)
        {

            // The ID is required, as in Adicionar_Afericao.
            if (string.IsNullOrWhiteSpace(ID))
            {

                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));

            }

            Stored_Procedure sp_del = new Stored_Procedure("sp_clsInstrumento_Medicao_Excluir_Afericao");
            sp_del.Adicionar_Parametro("@insma_insmd_id", SqlDbType.Int, ID, false);
            // The measurement is identified by instrument and full DateTime. Pass the same value,
            // time included, that was used when it was added.
            sp_del.Adicionar_Parametro("@insma_data", SqlDbType.DateTime, dData_Afericao, false);

            myConexao.Executar_Stored_Procedure(sp_del);

        }
        #endregion
    }
}
