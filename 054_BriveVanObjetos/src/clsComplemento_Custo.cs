using EVRANO;
using System;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using System.Data;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para complemento na geração do custo dos materiais.
    /// </summary>
    public class clsComplemento_Custo : ClasseBase
    {
        #region Propriedades públicas
        /// <summary>
        /// Propriedade que contém a chave de identificação.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Propriedade que contém a data de lançamento.
        /// </summary>
        public DateTime Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Propriedade que contém o documento.
        /// </summary>
        public string Documento { get; set; } = string.Empty;
        /// <summary>
        /// Propriedade que contém o custo complmentado.
        /// </summary>
        public double Custo_Complementado { get; set; } = 0;
        /// <summary>
        /// Propriedade que contém o observação.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da classe, utilizando a string de conexão padrão.
        /// </summary>
        public clsComplemento_Custo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe, utilizando string de conexão informada.
        /// </summary>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsComplemento_Custo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe, utilizando objeto de conexão informada.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        public clsComplemento_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        #region Métodos Públicos
        #endregion

        #region Métodos Privados
        private void Salvar()
        {

        }
        /// <summary>
        /// Insere o registro no banco de dados.
        /// </summary>
        public void Inserir()
        {
            // Documento is the only required field. Cost and observations are sent as they stand,
            // including zero and empty strings.
            if (string.IsNullOrWhiteSpace(Documento))
            {
                throw new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Documento").Traduzir_Erro();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsComplemento_Custo_Inserir");
            // The procedure returns the new record's key through this return parameter.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@ccsto_documento", SqlDbType.VarChar, Documento, false);
            // The double cost is passed as a SQL decimal parameter.
            objSP.Adicionar_Parametro("@ccsto_custo", SqlDbType.Decimal, Custo_Complementado, false);
            objSP.Adicionar_Parametro("@ccsto_observacoes", SqlDbType.VarChar, Observacoes, false);
            // The record is stamped with the ID of the current session.
            objSP.Adicionar_Parametro("@ccsto_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and the loaded flag are set only after the procedure succeeds. On failure the
                // error is translated and rethrown, and the object keeps its previous ID.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw ex.Traduzir_Erro();
            }
        }
        #endregion
        #endregion
    }
}
