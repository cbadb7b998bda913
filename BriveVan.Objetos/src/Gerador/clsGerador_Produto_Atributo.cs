/*
 * Represents one attribute of a Gerador_Produto record, tied to its parent through
 * myGratr_gerad_id, and saves it through stored procedures. Salvar writes the general fields only.
 * The numeric settings (decimals, minimum, maximum, omit-zero flag) go through
 * Atualizar_Configuracao_Numerica, so changing them needs that second call. Carregar fills every
 * field, the numeric ones included, from the first row of the load procedure. int.MinValue and
 * decimal.MinValue mark unset values, and the numeric bounds are mapped to and from NULL. Static
 * helpers build text listing the reasons a delete is blocked and summarising the attribute's
 * option values.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using static CALTARIX.Funcoes.Texto;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto_Atributo : ClasseBase
    {
        #region "Enum"

        /// <summary>
        /// Stored as a TinyInt in gratr_tipo_valor and sent only on insert; Desconhecido (-1) is
        /// the in-memory default before a load.
        /// </summary>
        public enum eTipoValor
        {
            Desconhecido = -1,
            Lista_Valores = 0,
            Numerico = 1,
            Produto_Relacionado = 2,
            Texto = 3
        }

        #endregion // "Enum"

        #region "Propriedades"

        #region "Gerais"

        /// <summary>
        /// int.MinValue means not yet saved. In that state Salvar inserts, while Carregar,
        /// Atualizar_Configuracao_Numerica and Excluir throw.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Nome { get; set; } = string.Empty;

        public string Apelido { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public int Ordem { get; set; } = int.MinValue;

        public bool Omitir_Zero_Descricao_Tecnica { get; set; } = false;

        public bool Comercial { get; set; } = false;

        public bool Linha_A_Parte { get; set; } = false;

        public eTipoValor Tipo_Valor { get; set; } = eTipoValor.Desconhecido;

        /// <summary>
        /// Text-valued attributes always count as commercial. For example, Tipo_Valor = Texto with
        /// Comercial = false gives true, and Salvar then writes gratr_comercial = 1.
        /// </summary>
        public bool Eh_Comercial { get { return Comercial || Tipo_Valor == eTipoValor.Texto; } }

        #endregion // "Gerais"

        #region "Pai"

        /// <summary>
        /// The parent key, readable without loading the parent object.
        /// </summary>
        public int Gerador_Produto_ID => myGratr_gerad_id;

        /// <summary>
        /// Loads the parent product with the current session on first access, handling the
        /// connection as clsGerador_Produto.Sessao_Alteracao does: an open connection is reused,
        /// otherwise one is opened from the connection string and closed after loading.
        /// </summary>
        public clsGerador_Produto Gerador_Produto
        {
            get
            {
                if (myGerador_Produto == null 
                    && myGratr_gerad_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myGerador_Produto = new clsGerador_Produto(mySessao, myConexao);
                        myGerador_Produto.ID = myGratr_gerad_id;
                        myGerador_Produto.Carregar();
                    }
                    else
                    {
                        myGerador_Produto = new clsGerador_Produto(mySessao, myConexao.String_Conexao);
                        myGerador_Produto.ID = myGratr_gerad_id;
                        myGerador_Produto.Carregar();
                        myGerador_Produto.Conexao.Fechar();
                    }
                }

                return myGerador_Produto;
            }

            // Setting the parent, or loading, supplies the key that an insert and Existe_Nome and
            // Existe_Apelido use; assigning null resets it to int.MinValue.
            set
            {
                myGerador_Produto = value;
                if (value != null)
                {
                    myGratr_gerad_id = myGerador_Produto.ID;
                }
                else
                {
                    myGratr_gerad_id = int.MinValue;
                }
            }
        }

        #endregion // "Pai"

        #region "Numérico"

        /// <summary>
        /// int.MinValue means no precision and decimal.MinValue an open bound;
        /// Atualizar_Configuracao_Numerica sends those bounds as NULL.
        /// </summary>
        public int Precisao_Decimais { get; set; } = int.MinValue;

        public decimal Valor_Minimo { get; set; } = decimal.MinValue;

        public decimal Valor_Maximo { get; set; } = decimal.MinValue;

        #endregion // "Numérico"

        #endregion // "Propriedades"

        #region "Variáveis"

        private clsGerador_Produto myGerador_Produto;

        private int myGratr_gerad_id = int.MinValue;

        #endregion // "Variáveis"

        #region "Construtores"

        public clsGerador_Produto_Atributo(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsGerador_Produto_Atributo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsGerador_Produto_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion // "Construtores"

        #region "Métodos"

        /// <summary>
        /// Inserts when ID is int.MinValue and otherwise updates. The parent key and value type are
        /// sent only on insert, so an update changes neither. Numeric settings are not part of this
        /// call.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (ID == int.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@gratr_gerad_id", SqlDbType.Int, myGratr_gerad_id, false);
                objSP.Adicionar_Parametro("@gratr_tipo_valor", SqlDbType.TinyInt, (int)Tipo_Valor, false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Atualizar");
                objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@gratr_nome", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@gratr_apelido", SqlDbType.VarChar, Apelido, false);
            objSP.Adicionar_Parametro("@gratr_observacoes", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@gratr_ordem", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@gratr_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            // Sends Eh_Comercial rather than Comercial, so text attributes are saved as
            // commercial.
            objSP.Adicionar_Parametro("@gratr_comercial", SqlDbType.Bit, Eh_Comercial, false);
            objSP.Adicionar_Parametro("@gratr_linha_a_parte", SqlDbType.Bit, Linha_A_Parte, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // After an insert the returned key becomes ID and the object counts as loaded, so the
            // next Salvar updates.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false and leaves the fields unchanged when no row matches ID. On success every
        /// field is replaced, the numeric settings included.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Carregar_ID");
            objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Formatado);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            DataRow dtrRegistro = dsQry.Tables[0].Rows[0];

            ID = Convert.ToInt32(dtrRegistro["gratr_id"]);

            myGratr_gerad_id = Convert.ToInt32(dtrRegistro["gratr_gerad_id"]);
            // Cleared so the Gerador_Produto getter reloads for the parent key just read.
            myGerador_Produto = null;

            Nome = dtrRegistro["gratr_nome"].ToString();
            Apelido = dtrRegistro["gratr_apelido"].ToString();
            Observacoes = dtrRegistro["gratr_observacoes"].ToString();
            Ordem = Convert.ToInt32(dtrRegistro["gratr_ordem"]);
            Tipo_Valor = (eTipoValor)Convert.ToInt32(dtrRegistro["gratr_tipo_valor"]);

            Precisao_Decimais = Convert.ToInt32(dtrRegistro["gratr_precisao_decimais"]);

            // NULL bounds become decimal.MinValue, the same value Atualizar_Configuracao_Numerica
            // turns back into NULL, so an unset bound is kept through a load and a save.
            if (!dtrRegistro["gratr_numero_minimo"].Equals(DBNull.Value))
            {
                Valor_Minimo = Convert.ToDecimal(dtrRegistro["gratr_numero_minimo"]);
            }
            else Valor_Minimo = decimal.MinValue;

            if (!dtrRegistro["gratr_numero_maximo"].Equals(DBNull.Value))
            {
                Valor_Maximo = Convert.ToDecimal(dtrRegistro["gratr_numero_maximo"]);
            }
            else Valor_Maximo = decimal.MinValue;

            // Each flag is false when its column is missing from the result, when the value is
            // NULL, or when it is stored as false.
            Omitir_Zero_Descricao_Tecnica = dtrRegistro.Table.Columns.Contains("gratr_omitir_zero_descricao_tecnica") && !dtrRegistro["gratr_omitir_zero_descricao_tecnica"].Equals(DBNull.Value) && Convert.ToBoolean(dtrRegistro["gratr_omitir_zero_descricao_tecnica"]);
            Comercial = dtrRegistro.Table.Columns.Contains("gratr_comercial") && !dtrRegistro["gratr_comercial"].Equals(DBNull.Value) && Convert.ToBoolean(dtrRegistro["gratr_comercial"]);
            Linha_A_Parte = dtrRegistro.Table.Columns.Contains("gratr_linha_a_parte") && !dtrRegistro["gratr_linha_a_parte"].Equals(DBNull.Value) && Convert.ToBoolean(dtrRegistro["gratr_linha_a_parte"]);
        }

        /// <summary>
        /// Looks for the trimmed name among attributes of the same parent. When editing, pass the
        /// attribute's own ID as gratr_id_ignorar so its row is not counted; for example, renaming
        /// attribute 12 passes 12.
        /// </summary>
        public bool Existe_Nome(int gratr_id_ignorar = int.MinValue)
        {
            string sSQL = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo WHERE gratr_nome = '{Duplicar_Aspa(Nome.Trim())}' AND gratr_gerad_id = {myGratr_gerad_id}";

            if (gratr_id_ignorar != int.MinValue)
            {
                sSQL += $" AND gratr_id <> {gratr_id_ignorar}";
            }

            return Convert.ToInt32(myConexao.Pegar_Campo(sSQL)) > 0;
        }

        /// <summary>
        /// The same check as Existe_Nome, applied to the trimmed Apelido.
        /// </summary>
        public bool Existe_Apelido(int gratr_id_ignorar = int.MinValue)
        {
            string sSQL = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo WHERE gratr_apelido = '{Duplicar_Aspa(Apelido.Trim())}' AND gratr_gerad_id = {myGratr_gerad_id}";

            if (gratr_id_ignorar != int.MinValue)
            {
                sSQL += $" AND gratr_id <> {gratr_id_ignorar}";
            }

            return Convert.ToInt32(myConexao.Pegar_Campo(sSQL)) > 0;
        }

        /// <summary>
        /// Saves only the precision, the bounds, the omit-zero flag and the change session, and
        /// only for an attribute that already has an ID.
        /// </summary>
        public void Atualizar_Configuracao_Numerica()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Atualizar_Configuracao_Numerica");

            objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@gratr_precisao_decimais", SqlDbType.TinyInt, Precisao_Decimais, false);

            if (Valor_Minimo != decimal.MinValue)
            {
                objSP.Adicionar_Parametro("@gratr_numero_minimo", SqlDbType.Decimal, Valor_Minimo, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@gratr_numero_minimo", SqlDbType.Decimal, DBNull.Value, false);
            }

            if (Valor_Maximo != decimal.MinValue)
            {
                objSP.Adicionar_Parametro("@gratr_numero_maximo", SqlDbType.Decimal, Valor_Maximo, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@gratr_numero_maximo", SqlDbType.Decimal, DBNull.Value, false);
            }

            objSP.Adicionar_Parametro("@gratr_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@gratr_omitir_zero_descricao_tecnica", SqlDbType.Bit, Omitir_Zero_Descricao_Tecnica, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// After a successful delete the object is marked not loaded, while ID keeps its value.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Excluir");
            objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = false;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        #region "Externos"

        /// <summary>
        /// Returns one "- reason" entry per row, with a blank line between entries, or an empty
        /// string when nothing blocks the delete. For example, rows A and B give "- A", a blank
        /// line, then "- B".
        /// </summary>
        public static string Pegar_Impedimentos_Exclusao(ConexaoSqlClient objConexao, int gratr_id)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Pegar_Impedimentos_Exclusao");
            objSP.Adicionar_Parametro("@gratr_id", SqlDbType.Int, gratr_id, false);

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Formatado);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            StringBuilder sbRetorno = new StringBuilder();

            foreach (DataRow dtrRegistro in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                if (sbRetorno.Length > 0)
                {
                    sbRetorno.AppendLine()
                        .AppendLine();
                }

                sbRetorno.Append($"- {dtrRegistro["impedimento"]}");
            }

            objSP.Retorno_DataSet.Dispose();

            return sbRetorno.ToString();
        }

        /// <summary>
        /// Builds one line per option value, ordered by gratv_ordem and then gratv_id and joined by
        /// CRLF. Each line is "TAG &lt;tag&gt;: " plus the trimmed literal value; when that is
        /// empty or NULL, the LEFT JOIN supplies the linked product's bar code and description
        /// instead. Converting to VARCHAR(MAX) keeps STRING_AGG from failing on results over 8000
        /// bytes.
        /// </summary>
        public static string Pegar_Resumo_Opcoes(ConexaoSqlClient objConexao, int gratr_id)
        {
            string sSQL = $"SELECT STRING_AGG(CONVERT(VARCHAR(MAX), CONCAT('TAG ', RTRIM(gratv_tag), ': ',\r\n" +
                          $"                    ISNULL(NULLIF(LTRIM(RTRIM(gratv_valor_literal)), ''), RTRIM(prod_bar__code) + ' ' + RTRIM(prod_desc)))), CHAR(13) + CHAR(10))\r\n" +
                          $"                    WITHIN GROUP (ORDER BY gratv_ordem, gratv_id)\r\n" +
                          $"                FROM Gerador_Produto_Atributo_Valor\r\n" +
                          $"                LEFT JOIN Product ON prod_pkey = gratv_prod_fkey\r\n" +
                          $"                WHERE gratv_gratr_id = {gratr_id}";

            return Convert.ToString(objConexao.Pegar_Campo(sSQL));
        }

        #endregion // "Externos"

        #endregion // Métodos
    }
}
