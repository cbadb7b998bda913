/*
 * Keeps a measuring instrument record in step with the database through stored procedures on the
 * inherited myConexao, and adds or removes its dated aferição entries. Carregar fetches by the
 * integer key held in the string ID and, on a hit, _Carregar_Campos copies the row into the
 * properties. Salvar inserts when ID is blank and takes the returned key, or else updates the
 * identified record. Adicionar_Afericao and Excluir_Afericao act on entries linked to this
 * instrument and require a saved ID first.
 */
using static CALTARIX.ConexaoSqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsInstrumento_Medicao : ClasseBase
    {
        #region Atributos e Propriedades

        public String ID { get; set; } = String.Empty;

        public String Nome { get; set; } = String.Empty;

        public String Modelo { get; set; } = String.Empty;

        public string Ponto_Calibracao { get; set; } = String.Empty;

        public string Numero_Serie { get; set; } = String.Empty;

        public string Observacoes { get; set; } = String.Empty;

        /// <summary>
        /// False by default. It is saved as a Bit and loaded with Convert.ToBoolean.
        /// </summary>
        public Boolean Inativo { get; set; } = false;
        #endregion

        #region Construtores
        public clsInstrumento_Medicao(clsSessao objSessao) 
            : base(objSessao)
        { }

        public clsInstrumento_Medicao(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao)
        { }

        public clsInstrumento_Medicao(clsSessao objSessao, ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao)
        { }
        #endregion

        #region  Métodos
        /// <summary>
        /// Requires ID. It fills every property and returns true only when a row is returned. The
        /// DataSet is disposed afterwards, since only the copied values are kept.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsInstrumento_Medicao_Carregar_ID");

            // ID is held as a string but sent as an Int parameter.
            cmdTemp.Adicionar_Parametro("@insmd_id", SqlDbType.Int, ID);

            try { myConexao.Carregar_Stored_Procedure(cmdTemp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(cmdTemp.Retorno_DataSet);

            bool bRetorno = (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["insmd_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["insmd_nome"].ToString();
            Modelo = dsQry.Tables[0].Rows[0]["insmd_modelo"].ToString();
            Ponto_Calibracao = dsQry.Tables[0].Rows[0]["insmd_ponto_calibracao"].ToString();
            Numero_Serie = dsQry.Tables[0].Rows[0]["insmd_numero_serie"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["insmd_observacoes"].ToString();
            // Convert.ToBoolean takes the column value itself, not its string, so a bit column
            // arrives as bool. A DBNull value would throw InvalidCastException.
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["insmd_inativo"]);
        }
        public void Salvar()
        {
            Stored_Procedure cmdTemp;

            if (String.IsNullOrWhiteSpace(ID))
            {
                cmdTemp = new Stored_Procedure("sp_clsInstrumento_Medicao_Inserir");

                // Criação de inserção de um novo registro em tabela
                cmdTemp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                cmdTemp = new Stored_Procedure("sp_clsInstrumento_Medicao_Atualizar");

                // Criação de um update de um registro (existente) em tabela
                cmdTemp.Adicionar_Parametro("@insmd_id", SqlDbType.Int, ID);
            }

            // These fields are sent on both insert and update, so Salvar also writes the Inativo
            // flag each time.
            cmdTemp.Adicionar_Parametro("@insmd_nome", SqlDbType.VarChar, Nome);
            cmdTemp.Adicionar_Parametro("@insmd_modelo", SqlDbType.VarChar, Modelo);
            cmdTemp.Adicionar_Parametro("@insmd_ponto_calibracao", SqlDbType.VarChar, Ponto_Calibracao);
            cmdTemp.Adicionar_Parametro("@insmd_numero_serie", SqlDbType.VarChar, Numero_Serie);
            cmdTemp.Adicionar_Parametro("@insmd_inativo", SqlDbType.Bit, Inativo);
            cmdTemp.Adicionar_Parametro("@insmd_observacoes", SqlDbType.VarChar, Observacoes);

            try { myConexao.Executar_Stored_Procedure(cmdTemp); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // campo destinado a detectar uma inserção de um novo registro
            // o sistema, automaticamente, recupera o código gerado para o novo registro e o atribui para a classe novamente
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Retorno_Valor holds the Int returned through @chave by the insert procedure.
                ID = cmdTemp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Adds one entry for this instrument: the date as DateTime, the certificate number, and
        /// the validity as SQL Date, which keeps only the day part. Failures are not passed through
        /// Erros.Traduzir_Erro, unlike Carregar and Salvar, so callers get the raw exception.
        /// </summary>
        public void Adicionar_Afericao(DateTime dData_Afericao, string sNumero_Certificado, DateTime dValidade)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsInstrumento_Medicao_Adicionar_Afericao");

            cmdTemp.Adicionar_Parametro("@insma_insmd_id", SqlDbType.Int, ID);
            cmdTemp.Adicionar_Parametro("@insma_data", SqlDbType.DateTime, dData_Afericao);
            cmdTemp.Adicionar_Parametro("@insma_certificado_afericao_num", SqlDbType.VarChar, sNumero_Certificado);
            cmdTemp.Adicionar_Parametro("@insma_validade", SqlDbType.Date, dValidade);

            myConexao.Executar_Stored_Procedure(cmdTemp);
        }

        /// <summary>
        /// The entry to remove is identified only by this instrument's ID and the date passed in.
        /// Errors also propagate untranslated here.
        /// </summary>
        public void Excluir_Afericao(DateTime dData_Afericao)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsInstrumento_Medicao_Excluir_Afericao");

            cmdTemp.Adicionar_Parametro("@insma_insmd_id", SqlDbType.Int, ID);
            cmdTemp.Adicionar_Parametro("@insma_data", SqlDbType.DateTime, dData_Afericao);

            myConexao.Executar_Stored_Procedure(cmdTemp);
        }
        #endregion
    }
}
