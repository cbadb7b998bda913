/*
 * Stores digital certificates in the database: the certificate file bytes, its encrypted password,
 * holder data, validity dates, thumbprint, active flag and the user who recorded it. Inserir
 * checks the required fields, calls the insert procedure and takes the generated key into ID.
 * Carregar reads one certificate back by ID, and Alterar_Situacao switches the active flag for an
 * existing ID. The static methods find a certificate ID by branch or by thumbprint without
 * creating an object, so a caller can set ID from their result and then call Carregar.
 * int.MinValue in ID means no certificate is identified, both for a new object and for a failed
 * lookup.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Attribute naming the Certificado_Digital table and the cedig_id column.
    /// </summary>
    [CALTARIX_TabelaMetadado("Certificado_Digital","cedig_id",false)]
    public class clsCertificado_Digital:ClasseBaseV2<clsCertificado_Digital>
    {
        #region Propriedades
        /// <summary>
        /// int.MinValue marks an unsaved or unknown certificate; Carregar and Alterar_Situacao
        /// refuse to run while it is set.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string CNPJ { get; set; } = string.Empty;
        public string Titular { get; set; } = string.Empty;
        public string Emissor { get; set; } = string.Empty;
        public DateTime Validade_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Validade_Fim { get; set; } = DateTime.MinValue;
        public string Impressao_Digital { get; set; } = string.Empty;
        /// <summary>
        /// There is no default, so a new object starts with a null Arquivo, which Inserir rejects.
        /// </summary>
        public byte[] Arquivo { get; set; }
        public string Senha_Cifrada { get; set; } = string.Empty;
        public bool Ativo { get; set; } = true;
        public string Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Sent only by Inserir as the creating user; _Carregar_Campos does not read it back.
        /// </summary>
        public string Usuario_ID { get; set; } = string.Empty;
        #endregion
        #region Construtores
        public clsCertificado_Digital(clsSessao objSessao) :
            base(objSessao)
        {            
        }
        public clsCertificado_Digital(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {            
        }
        public clsCertificado_Digital(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {            
        }
        #endregion
        #region Métodos
        private void Salvar()
        {

        }
        /// <summary>
        /// Insere o Certificado Digital no banco de dados.
        /// </summary>
        public void Inserir()
        {
            // The checks run in this order and the first missing field throws; Titular, Emissor,
            // Observacao and the dates are not checked.
            if (CNPJ.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(CNPJ)));
            }
            if (Impressao_Digital.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Impressao_Digital)));
            }
            if (Arquivo==null || Arquivo.Length==0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));
            }
            if (Senha_Cifrada.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Senha_Cifrada)));
            }
            if (Usuario_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Usuario_ID)));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCertificado_Digital_Inserir");
            objSP.Adicionar_Parametro("@cedig_cnpj", SqlDbType.VarChar, CNPJ, false);
            objSP.Adicionar_Parametro("@cedig_titular", SqlDbType.VarChar, Titular, false);
            objSP.Adicionar_Parametro("@cedig_emissor", SqlDbType.VarChar, Emissor, false);
            // Dates left at DateTime.MinValue are sent unchanged.
            objSP.Adicionar_Parametro("@cedig_validade_inicio", SqlDbType.DateTime, Validade_Inicio, false);
            objSP.Adicionar_Parametro("@cedig_validade_fim", SqlDbType.DateTime, Validade_Fim, false);
            objSP.Adicionar_Parametro("@cedig_impressao_digital", SqlDbType.Char, Impressao_Digital, false);
            objSP.Adicionar_Parametro("@cedig_arquivo", SqlDbType.VarBinary, Arquivo, false);
            objSP.Adicionar_Parametro("@cedig_senha", SqlDbType.VarChar, Senha_Cifrada, false);
            // Observacao is trimmed before it is stored; Ativo is not among the parameters.
            objSP.Adicionar_Parametro("@cedig_observacao", SqlDbType.VarChar, Observacao.Trim(), false);
            objSP.Adicionar_Parametro("@cedig_inclusao_cuse_fkey", SqlDbType.Char, Usuario_ID, false);
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // The key returned in @chave becomes ID, and the object counts as loaded, ready for
            // Alterar_Situacao.
            ID = Convert.ToInt32(objSP.Retorno_Valor);
            myCarregado = true;
        }
        /// <summary>
        /// Carrega as informações do Certificado digital. Informe o ID para a busca.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCertificado_Digital_Carregar_ID");
            objSP.Adicionar_Parametro("@cedig_id", SqlDbType.Int, ID, false);
            try
            {
                // Uses the one-argument overload of Carregar_Stored_Procedure, then reads
                // Retorno_DataSet as the other Carregar methods do.
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // No row clears the loaded flag and returns false without touching the other
            // properties.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                myCarregado = false;
                return false;
            }

            _Carregar_Campos(objSP.Retorno_DataSet);
            myCarregado = true;
            return true;
        }
        /// <summary>
        /// Método interno para carregar os campos do Certificado digital baseado num DataSet.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow dr = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(dr["cedig_id"]);
            // CNPJ and thumbprint are trimmed on load so trailing spaces from the column do not
            // reach callers; Titular and Emissor are not trimmed.
            CNPJ = dr["cedig_cnpj"].ToString().Trim();
            Titular = dr["cedig_titular"].ToString();
            Emissor = dr["cedig_emissor"].ToString();
            Validade_Inicio = Convert.ToDateTime(dr["cedig_validade_inicio"]);
            Validade_Fim = Convert.ToDateTime(dr["cedig_validade_fim"]);
            Impressao_Digital = dr["cedig_impressao_digital"].ToString().Trim();
            // This is a direct cast, so a NULL file column would throw InvalidCastException.
            Arquivo = (byte[])dr["cedig_arquivo"];
            Senha_Cifrada = dr["cedig_senha"].ToString();
            Ativo = Convert.ToBoolean(dr["cedig_ativo"]);
            Observacao = dr["cedig_observacao"].ToString();
        }
        /// <summary>
        /// Altera a situação do Certificado Digital indicando se está ativo ou Inativo.
        /// </summary>
        public void Alterar_Situacao(bool bAtivo, string sUsuario_ID)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            if (sUsuario_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(sUsuario_ID)));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCertificado_Digital_Alterar_Situacao");
            objSP.Adicionar_Parametro("@cedig_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@cedig_ativo", SqlDbType.Bit, bAtivo, false);
            // The user making the change is sent in the alteracao column, separate from the
            // creating user sent by Inserir.
            objSP.Adicionar_Parametro("@cedig_alteracao_cuse_fkey", SqlDbType.Char, sUsuario_ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // The in-memory flag changes only after the procedure succeeds, so a failed call
            // leaves Ativo as it was.
            Ativo = bAtivo;
        }
        #endregion
        #region Métodos estáticos
        /// <summary>
        /// Retorna o ID do Certificado Digital associado a uma filial.
        /// </summary>
        public static int Pegar_ID_Da_Filial(ConexaoSqlClient objConexao, string sFilial_ID)
        {
            // Uses the connection passed in, and database errors propagate without
            // Erros.Traduzir_Erro.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCertificado_Digital_Carregar_Filial");
            objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // int.MinValue, the same value as an unset ID, signals that no certificate is tied
                // to this branch.
                return int.MinValue;
            }
            return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["cedig_id"]);
        }
        /// <summary>
        /// Retorna o ID do Certificado Digital através da Impressão Digital.
        /// </summary>
        public static int Pegar_ID_Por_Impressao_Digital(ConexaoSqlClient objConexao, string sImpressao_Digital)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCertificado_Digital_Carregar_Impressao_Digital");
            objSP.Adicionar_Parametro("@cedig_impressao_digital", SqlDbType.Char, sImpressao_Digital, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // The same sentinel is returned when no certificate has this thumbprint; with
                // several rows only the first is used.
                return int.MinValue;
            }
            return Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["cedig_id"]);
        }
        #endregion
    }
}
