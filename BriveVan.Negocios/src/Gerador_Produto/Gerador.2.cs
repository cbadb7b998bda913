/*
 * Runs a product generator session. Carregar loads a generator and its ordered attributes,
 * Preencher collects one filling per attribute in that order, Apurar resolves the code and
 * description formulas into Apuracao, and Gerar_Produto creates or updates the product with its
 * technical sheet, cost and price. Calls must come in that order, because each step reads state
 * the previous one left in myAtributos, myPreenchimento and Apuracao. TAG_Final, built from the
 * fillings, keys the registry that decides between inserting and updating a product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using BriveVan.Objetos.SPED;

namespace BriveVan.Negocios.Gerador_Produto
{
    public partial class Gerador : ClasseBaseNegocios
    {
        /// <summary>
        /// Valor sendo atualmente utilizado durante o preenchimento do gerador.
        /// </summary>
        private clsGerador_Produto myGerador_Produto = null;

        /// <summary>
        /// Atributo do Gerador de Produtos.
        /// </summary>
        public clsGerador_Produto Gerador_Produto
        {
            get
            {
                return myGerador_Produto;
            }
        }

        /// <summary>
        /// Atributos do Gerador de Produtos. 
        /// </summary>
        private List<Gerador_Atributo> myAtributos;

        /// <summary>
        /// Atributos do Gerador de Produtos. 
        /// </summary>
        public List<Gerador_Atributo> Atributos
        {
            get
            {
                return myAtributos;
            }
        }

        /// <summary>
        /// Classe que armazena dados do que foi preenchido para preencher 1(um) atributo do gerador. 
        /// </summary>
        public class clsPreenchimento
        {
            /// <summary>
            /// Atributo relativo ao que foi preenchido. 
            /// </summary>
            public clsGerador_Produto_Atributo Atributo { get; set; } = null;

            /// <summary>
            /// Valor utilizado para preenchimento do atributo. 
            /// </summary>
            public clsGerador_Produto_Atributo_Valor Valor_Atributo { get; set; } = null;

            /// <summary>
            /// TAG correspondente ao valor preenchido.
            /// </summary>
            public string TAG
            {
                // For numeric attributes the tag is the value's digits with no separator: the
                // integer part without leading zeros, then the decimal part cut or right-padded to
                // Precisao_Decimais. If the decimal prints as 12.5 and the precision is 3, the
                // parts are "12" and "5", the decimal part becomes "500" and the tag is "12500". A
                // value of 0.25 with precision 1 gives "0" and "2", so the tag is "02".
                get
                {
                    if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        decimal decimalValue = Valor_Atributo.Valor_Numerico;
                        string parteInteira = string.Empty;
                        string parteDecimal = string.Empty;

                        // InvariantCulture prints the decimal point as '.', which the Split below
                        // relies on; the comma replacement keeps that form either way.
                        string decimalPure = decimalValue.ToString(CultureInfo.InvariantCulture);
                        decimalPure = decimalPure.Replace(",", ".");

                        if (decimalPure.Contains("."))
                        {
                            string[] partes = decimalPure.Split('.');
                            // Leading zeros are dropped, so a value below one leaves an empty
                            // integer part, which is turned into "0" further down.
                            parteInteira = partes[0].TrimStart('0');
                            string parteDecimalOriginal = partes[1];

                            // Extra decimal digits are cut, not rounded: 1.239 with precision 2
                            // gives "23".
                            if (parteDecimalOriginal.Length > Atributo.Precisao_Decimais)
                                parteDecimal = parteDecimalOriginal.Substring(0, Atributo.Precisao_Decimais);
                            else
                                parteDecimal = parteDecimalOriginal.PadRight(Atributo.Precisao_Decimais, '0');
                        }
                        else
                        {
                            // A whole number such as 7 with precision 2 becomes "7" and "00",
                            // giving "700", the same tag as 7.00.
                            parteInteira = decimalPure.TrimStart('0');
                            parteDecimal = new string('0', Atributo.Precisao_Decimais);
                        }

                        // Covers zero and values below one, whose integer text was emptied by
                        // TrimStart.
                        if (string.IsNullOrEmpty(parteInteira))
                            parteInteira = "0";
                        // With precision 0 this still yields an empty string, so the tag is then
                        // the integer part alone.
                        if (string.IsNullOrEmpty(parteDecimal))
                            parteDecimal = new string('0', Atributo.Precisao_Decimais);

                        // Integer and decimal digits are joined without a separator, so the
                        // precision fixes how many trailing digits belong to the decimal part.
                        return parteInteira + parteDecimal;
                    }
                    else
                    {
                        // For non-numeric types the tag comes from the stored value record.
                        return Valor_Atributo.TAG;
                    }
                }
            }

            /// <summary>
            /// Valor preenchido para o atributo, em formato literal pronto para impressão.
            /// </summary>
            public string Valor_Literal
            {
                // Readable form of the value, used in the technical description and in the
                // registry when the formation text is blank. Numeric values use the "N" format
                // with the attribute's precision, which applies the current culture's group and
                // decimal separators: N2 of 1234.5 is "1,234.50" under en-US. A component with a
                // linked product shows that product's code. Any type not listed here yields an
                // empty string.
                get
                {
                    // A filling without a value prints as empty text rather than failing on the
                    // attribute type checks below.
                    if (Valor_Atributo == null)
                        return string.Empty;
                    else
                    {
                        //Literal ou Associação a Item de Atributo.
                        if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Literal)
                        {
                            return Valor_Atributo.Valor_Literal;
                        }
                        //Numérico.
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                        {
                            return Valor_Atributo.Valor_Numerico.ToString(string.Format("N{0}", Atributo.Precisao_Decimais));
                        }
                        //Associação a Produto Componente.
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Componente)
                        {
                            // A component value with no linked product falls back to its literal
                            // text.
                            if (Valor_Atributo.Produto != null)
                                return Valor_Atributo.Produto.Codigo;
                            else
                                return Valor_Atributo.Valor_Literal;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
            }

            /// <summary>
            /// Texto a ser utilizado para formação de código no resultado final do gerador.
            /// </summary>
            public string Texto_Para_Formar_Codigo
            {
                // Replaces the [Apelido] placeholders of the code formula in Apurar. An explicit
                // code formation text on the value takes priority. Otherwise the text follows the
                // attribute type as in Valor_Literal, except that literals are trimmed. With no
                // value, or with an unlisted type, the result is empty, so the placeholder
                // disappears and Apurar collapses the spaces left behind.
                get
                {
                    string texto = string.Empty;
                    if (Valor_Atributo != null)
                    {
                        // The formation text wins over the type-based text even for numeric
                        // values, and it is trimmed.
                        if (Valor_Atributo.Possui_Texto_Formacao_Codigo)
                        {
                            texto = Valor_Atributo.Texto_Formacao_Codigo.Trim();
                        }
                        else
                        {
                            //Literal ou Associação a Item de Atributo.
                            if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Literal)
                            {
                                texto = Valor_Atributo.Valor_Literal.Trim();
                            }
                            //Numérico.
                            else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                            {
                                texto = Valor_Atributo.Valor_Numerico.ToString(string.Format("N{0}", Atributo.Precisao_Decimais));
                            }
                            //Associação a Produto Componente.
                            else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Componente)
                            {
                                if (Valor_Atributo.Produto != null)
                                    texto = Valor_Atributo.Produto.Codigo;
                                else
                                    texto = Valor_Atributo.Valor_Literal.Trim();
                            }
                        }
                    }
                    return texto;
                }
            }

            /// <summary>
            /// Texto a ser utilizado para formação da descrição e atributos no resultado final do gerador.
            /// </summary>
            public string Texto_Para_Formar_Descricao
            {
                // Works like Texto_Para_Formar_Codigo, but reads the description formation text
                // and, for components with a linked product, the product's Descricao instead of
                // its code. Apurar uses it for the description formula and the technical
                // description. Gerar_Produto stores it on each registry value row and falls back
                // to Valor_Literal when it is blank.
                get
                {
                    string texto = string.Empty;
                    if (Valor_Atributo != null)
                    {
                        if (Valor_Atributo.Possui_Texto_Formacao_Descricao)
                        {
                            texto = Valor_Atributo.Texto_Formacao_Descricao.Trim();
                        }
                        else
                        {
                            //Literal ou Associação a Item de Atributo.
                            if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Literal)
                            {
                                texto = Valor_Atributo.Valor_Literal.Trim();
                            }
                            //Numérico.
                            else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                            {
                                texto = Valor_Atributo.Valor_Numerico.ToString(string.Format("N{0}", Atributo.Precisao_Decimais));
                            }
                            //Associação a Produto Componente.
                            else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Componente)
                            {
                                if (Valor_Atributo.Produto != null)
                                    texto = Valor_Atributo.Produto.Descricao;
                                else
                                    texto = Valor_Atributo.Valor_Literal.Trim();
                            }
                        }
                    }
                    return texto;
                }
            }
        }

        /// <summary>
        /// Lista com preenchimentos efetuados na geração do produto.
        /// </summary>
        private List<clsPreenchimento> myPreenchimento;

        /// <summary>
        /// Lista com preenchimentos efetuados na geração do produto.
        /// </summary>
        public List<clsPreenchimento> Preenchimento
        {
            get
            {
                return myPreenchimento;
            }
        }

        /// <summary>
        /// Atributo atual a ser preenchido.
        /// </summary>
        public Gerador_Atributo Atributo_Atual
        {
            // Fillings are appended in attribute order, so their count is the index of the next
            // attribute to fill. With 3 attributes and 2 fillings this returns Atributos[2]; once
            // every attribute is filled it returns null.
            get
            {
                if (myPreenchimento.Count < myAtributos.Count)
                    return Atributos[myPreenchimento.Count];
                else
                    return null;
            }
        }

        /// <summary>
        /// Indicador se todos atributos foram preenchidos.
        /// </summary>
        public bool Todos_Atributos_Preenchidos
        {
            get
            {
                // Compares counts only, so it depends on Preencher adding exactly one filling per
                // attribute, in order.
                return myPreenchimento.Count == myAtributos.Count;
            }
        }

        /// <summary>
        /// Apuração resultante do preenchimento de todos atributos do gerador.
        /// </summary>
        public clsApuracao Apuracao { get; private set; } = new clsApuracao(false);

        /// <summary>
        /// TAG final do gerador. 
        /// </summary>
        public string TAG_Final
        {
            // Identity of a filled configuration: the generator ID followed by each filling's TAG,
            // separated by dots, in filling order. Generator 4 with tags "12500" and "AZ" gives
            // "4.12500.AZ". Gerar_Produto looks up Gerador_Produto_Registro by this text to decide
            // whether the product already exists, so any change to the TAG format changes which
            // products are matched.
            get
            {
                StringBuilder sbTag = new StringBuilder();
                sbTag.Append(myGerador_Produto.ID);
                foreach (clsPreenchimento preenchimento in myPreenchimento)
                {
                    // The separator is added before each tag, so a generator with no fillings
                    // yields just its ID.
                    sbTag.Append("." + preenchimento.TAG);
                }
                return sbTag.ToString();
            }
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="sID_Sessao">Sessão do usuário.</param>
        /// <param name="sString_Conexao">String de conexão da classe.</param>
        public Gerador(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Pega todos geradores de produto disponíveis.
        /// </summary>
        /// <param name="dtGeradores">Retorna DataTable com geradores de produto localizados.</param>
        public Exception Pegar_Geradores(out DataTable dtGeradores)
        {
            // Lists generators with no inactivation date, ordered by gerad_ordem. On success the
            // table is set and the returned Exception is null. On failure the table is set to null
            // and the exception is rethrown, not returned.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                StringBuilder sbSelect = new StringBuilder();
                sbSelect.AppendLine("SELECT * FROM Gerador_Produto WHERE gerad_data_inativacao IS NULL ORDER BY gerad_ordem");

                // The query returns a single result set, and its first table is handed to the
                // caller.
                dtGeradores = objConexao.Carregar_DataSet(sbSelect.ToString()).Tables[0];
                return null;
            }
            catch
            {
                dtGeradores = null;
                throw;
            }
            finally
            {
                // The connection is closed only if it was created and is still open, whichever
                // path left the try block.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Carrega gerador e seus atributos.
        /// </summary>
        /// <param name="iGerad_ID">ID do gerador de produto.</param>
        public Exception Carregar(int iGerad_ID)
        {
            // Must run before any filling. It replaces the generator, rebuilds the attribute list
            // in the row order returned by sp_Negocios_Gerador_Carregar_Atributos, and starts an
            // empty filling list, so calling it again discards all previous fillings. Preencher
            // and Atributo_Atual walk through the attributes in that row order.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // The generator object is loaded through this method's connection; the finally
                // block detaches it after that connection is closed.
                myGerador_Produto = new clsGerador_Produto(mySessao, objConexao);
                myGerador_Produto.ID = iGerad_ID;
                myGerador_Produto.Carregar();

                myAtributos = new List<Gerador_Atributo>();

                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Gerador_Carregar_Atributos");
                objStoredProcedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, iGerad_ID);
                // The procedure's rows hold the attribute IDs; each attribute's full data is
                // loaded separately in the loop.
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                foreach (DataRow dr1 in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attribute row is reloaded by gratr_id on the shared connection and
                    // wrapped in a Gerador_Atributo, which receives the session ID and the
                    // connection string rather than the open connection.
                    clsGerador_Produto_Atributo objGerador_Produto_Atributo = new clsGerador_Produto_Atributo(mySessao, objConexao);
                    objGerador_Produto_Atributo.ID = Convert.ToInt32(dr1["gratr_id"]);
                    objGerador_Produto_Atributo.Carregar();

                    clsGerador_Produto objGerador_Produto = objGerador_Produto_Atributo.Gerador_Produto;

                    Gerador_Atributo atributo = new Gerador_Atributo(objGerador_Produto_Atributo, mySessao.ID, myString_Conexao);
                    myAtributos.Add(atributo);
                }

                // A new empty list means a reloaded generator always starts filling from its first
                // attribute.
                myPreenchimento = new List<clsPreenchimento>();

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Clears the generator's reference to the connection, which is closed by now, so
                // the object kept in myGerador_Produto does not hold it after this call.
                myGerador_Produto.Conexao = null;
            }
        }


        /// <summary>
        /// Adiciona preenchimento a lista de preenchimentos. 
        /// </summary>
        /// <param name="preenchimento">Preenchimento a ser adicionado à lista.</param>
        public Exception Preencher(clsPreenchimento preenchimento)
        {
            // Appends the filling for Atributo_Atual. Nothing here matches the filling to an
            // attribute, so the caller must pass fillings in attribute order. After the append,
            // the next attribute's valid values are loaded from all fillings made so far. When
            // exactly one value remains, it is filled automatically by a recursive call, which can
            // cascade through several attributes. The returned Exception is always null; failures
            // are thrown.
            myPreenchimento.Add(preenchimento);

            if (!Todos_Atributos_Preenchidos)
            {
                // Loads the next attribute's valid values from the previous fillings, so the
                // choices offered depend on what was picked earlier.
                Atributo_Atual.Carregar_Valores(myPreenchimento);

                Gerador_Atributo atributo = Atributo_Atual;
                // A single remaining value leaves no choice, so it is filled without user input.
                if (atributo.Valores.Count == 1)
                {
                    clsPreenchimento preenchimento_auto = new clsPreenchimento();
                    preenchimento_auto.Atributo = atributo.Item;

                    // A numeric attribute gets an unsaved value object that carries the forced
                    // number, because numeric fillings are stored by number and not by value ID
                    // (see Apurar and Gerar_Produto).
                    if (atributo.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        clsGerador_Produto_Atributo_Valor valor = new clsGerador_Produto_Atributo_Valor(null);
                        valor.Valor_Numerico = atributo.Valores[0].Valor_Numerico_Forcado;

                        preenchimento_auto.Valor_Atributo = valor;
                    }
                    else
                    {
                        // Other types load the stored value record by its ID on a short-lived
                        // connection, which is closed in the finally block before the recursive
                        // call below runs.
                        ConexaoSqlClient objConexao = null;

                        try
                        {
                            objConexao = new ConexaoSqlClient(myString_Conexao);

                            clsGerador_Produto_Atributo_Valor valor = new clsGerador_Produto_Atributo_Valor(mySessao, objConexao);
                            // The grid column's value ID is converted to text, because the value
                            // record's ID is a string.
                            valor.ID = atributo.Valores[0].GridCol_Gratv_ID.ToString();
                            valor.Carregar();

                            preenchimento_auto.Valor_Atributo = valor;
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                        }
                    }

                    // Recursion stops when every attribute is filled, or when the next attribute
                    // has zero or several values, so its depth is at most the number of remaining
                    // attributes.
                    Preencher(preenchimento_auto);
                }
                else if (atributo.Valores.Count == 0)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Realiza apuração com base nos dados fornecidos nos preenchimentos.
        /// </summary>
        public Exception Apurar()
        {
            // Resolves the filled configuration into the final code, description, technical
            // description and item list. It first runs a stored procedure keyed by the session,
            // writes one interception row per filling, and lets fillings override the generator's
            // formulas. It then substitutes placeholders and writes a summary row plus one item
            // row per component filling. Items and the final description are read back from those
            // tables, so the result reflects the rows as they stand after
            // SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_RESUMO ran.
            SQLEdit objEdit = new SQLEdit();

            // A new Apuracao flagged as computed replaces the old one before any database work, so
            // a failure partway through leaves a partial result in Apuracao.
            Apuracao = new clsApuracao(true);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Negocios_Gerador_Resetar_Interceptacao_Fluxo");
                objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                // Runs before any insert into the interception tables, keyed by the same session
                // ID that every row below carries.
                objConexao.Executar_Stored_Procedure(objStoredProcedure);

                // The generator's formulas are the defaults. The loop below lets any filled value
                // with its own formula replace them, and when several values do, the last filling
                // in attribute order wins.
                Apuracao.Formula_Codigo = myGerador_Produto.Formula_Codigo;
                Apuracao.Formula_Descricao = myGerador_Produto.Formula_Descricao;

                //PERCORRER ATRIBUTOS PREENCHIDOS
                for (int i = 0; i < myPreenchimento.Count; i++)
                {
                    // A fresh SQLEdit per row keeps the fields of one insert out of the next.
                    objEdit = new SQLEdit();

                    objEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores");
                    objEdit.Fd("ifgpav_sessa_id", mySessao.ID);
                    objEdit.Fd("ifgpav_gratr_id", myPreenchimento[i].Atributo.ID);
                    objEdit.Fd("ifgpav_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);
                    objEdit.Fd("ifgpav_tipo_valor", (int)myPreenchimento[i].Atributo.Tipo_Valor);
                    // Numeric fillings store the number and a NULL value ID; other types store the
                    // value ID and a NULL number, matching the two shapes Preencher builds.
                    if (myPreenchimento[i].Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        objEdit.Fd("ifgpav_valor_numerico", myPreenchimento[i].Valor_Atributo.Valor_Numerico);
                        objEdit.Fd("ifgpav_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.Formula);
                    }
                    else
                    {
                        objEdit.Fd("ifgpav_gratv_id", myPreenchimento[i].Valor_Atributo.ID);
                        objEdit.Fd("ifgpav_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.Formula);
                    }
                    // The statement is built and then executed on the same connection that the
                    // later reads use.
                    objEdit.CreateSQL();

                    objConexao.Executar_Sql(objEdit.SQL);

                    // Blank formulas on a value are ignored, so only values with their own
                    // non-blank formula override.
                    if (myPreenchimento[i].Valor_Atributo.Formula_Codigo.IsNullOrWhiteSpace() == false)
                    {
                        Apuracao.Formula_Codigo = myPreenchimento[i].Valor_Atributo.Formula_Codigo;
                    }

                    if (myPreenchimento[i].Valor_Atributo.Formula_Descricao.IsNullOrWhiteSpace() == false)
                    {
                        Apuracao.Formula_Descricao = myPreenchimento[i].Valor_Atributo.Formula_Descricao;
                    }
                }

                //APURAR FORMULA E PEDIDO DE PRODUTOS
                Apuracao.Descricao_Final = Apuracao.Formula_Descricao;

                // Each "[Apelido]" placeholder is replaced by that filling's description text:
                // "TUBO [DIAM] [COR]" with "50" and "AZUL" gives "TUBO 50 AZUL". A placeholder
                // whose alias matches no filling stays in the text as written.
                foreach (clsPreenchimento preenchimento in myPreenchimento)
                {
                    Apuracao.Descricao_Final = Apuracao.Descricao_Final.Replace("[" + preenchimento.Atributo.Apelido + "]", preenchimento.Texto_Para_Formar_Descricao);
                }
                // Runs of whitespace, including line breaks, become one space, so a blank
                // substitution in "TUBO [DIAM] [COR]" does not leave double spaces. Leading and
                // trailing spaces are reduced to one space, not removed.
                Apuracao.Descricao_Final = Regex.Replace(Apuracao.Descricao_Final, @"\s+", " ");

                // The code uses the same substitution with Texto_Para_Formar_Codigo, so a
                // component contributes its product code here and its product description above.
                // Any SEQ(n) marker is left for _Apurar_Codigo_Novo_Produto.
                Apuracao.Codigo_Final = Apuracao.Formula_Codigo;
                foreach (clsPreenchimento preenchimento in myPreenchimento)
                {
                    Apuracao.Codigo_Final = Apuracao.Codigo_Final.Replace("[" + preenchimento.Atributo.Apelido + "]", preenchimento.Texto_Para_Formar_Codigo);
                }
                Apuracao.Codigo_Final = Regex.Replace(Apuracao.Codigo_Final, @"\s+", " ");

                StringBuilder sbDescricaoTecnica = new StringBuilder();
                // The longest attribute name sets the width that aligns the colons. With the names
                // "Cor" and "Diametro" each name pads to 8, giving "Cor      : AZUL". Max throws
                // InvalidOperationException when there are no fillings.
                int maiorNomeAtributo = myPreenchimento.Max(x => x.Atributo.Nome.Length);
                foreach (clsPreenchimento preenchimento in myPreenchimento)
                {
                    // Blank description text falls back to Valor_Literal, so every filling gets a
                    // line.
                    if (preenchimento.Texto_Para_Formar_Descricao.IsNullOrWhiteSpace() == false)
                        sbDescricaoTecnica.AppendLine(preenchimento.Atributo.Nome.PadRight(maiorNomeAtributo) + " : " + preenchimento.Texto_Para_Formar_Descricao);
                    else
                        sbDescricaoTecnica.AppendLine(preenchimento.Atributo.Nome.PadRight(maiorNomeAtributo) + " : " + preenchimento.Valor_Literal);
                }
                Apuracao.Descricao_Tecnica = sbDescricaoTecnica.ToString();


                objEdit = new SQLEdit();

                // A single summary row per call holds both formulas and both resolved texts for
                // this session and generator.
                objEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto");
                objEdit.Fd("ifgrpr_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.Texto);
                objEdit.Fd("ifgrpr_gerad_id", myGerador_Produto.ID);
                objEdit.Fd("ifgrpr_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);
                objEdit.Fd("ifgrpr_formula_codigo", Apuracao.Formula_Codigo, SQLEdit.eSQLEdit_DataType.Texto);
                objEdit.Fd("ifgrpr_formula_codigo_res", Apuracao.Codigo_Final, SQLEdit.eSQLEdit_DataType.Texto);
                objEdit.Fd("ifgrpr_formula_descricao", Apuracao.Formula_Descricao, SQLEdit.eSQLEdit_DataType.Texto);
                objEdit.Fd("ifgrpr_formula_descricao_res", Apuracao.Descricao_Final, SQLEdit.eSQLEdit_DataType.Texto);
                objEdit.CreateSQL();

                objConexao.Executar_Sql(objEdit.SQL);
                
                // Only fillings whose value has a Produto_ID become item rows, and their quantity
                // and unit price start at zero.
                foreach (clsPreenchimento preenchimento in myPreenchimento)
                {
                    //Se componente então vincula produto matriz.
                    if (preenchimento.Valor_Atributo.Produto_ID.IsNullOrWhiteSpace() == false)
                    {
                        objEdit = new SQLEdit();

                        objEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto_Itens");
                        objEdit.Fd("ifgrpi_sessa_id", mySessao.ID);
                        objEdit.Fd("ifgrpi_origem_gratr_id", preenchimento.Atributo.ID);
                        objEdit.Fd("ifgrpi_origem_gratv_id", Convert.ToInt32(preenchimento.Valor_Atributo.ID));
                        objEdit.Fd("ifgrpi_prod_fkey", preenchimento.Valor_Atributo.Produto_ID, SQLEdit.eSQLEdit_DataType.Texto);
                        objEdit.Fd("ifgrpi_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);
                        objEdit.Fd("ifgrpi_quantidade", 0, SQLEdit.eSQLEdit_DataType.Numero);
                        objEdit.Fd("ifgrpi_unitario", 0, SQLEdit.eSQLEdit_DataType.Numero);
                        objEdit.CreateSQL();

                        objConexao.Executar_Sql(objEdit.SQL);
                    }
                }

                //Nova TAG para pedido de produtos
                Guid iFlxGptTAG = Guid.NewGuid();

                //Pegar Registro do Resumo alreraizado com pedido de produtos
                objStoredProcedure = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_RESUMO");
                // A new GUID per call is passed as @iflx_tag, together with the session and
                // generator IDs.
                objStoredProcedure.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, iFlxGptTAG);
                objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                objStoredProcedure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerador_Produto.ID);

                objConexao.Executar_Stored_Procedure(objStoredProcedure);

                //Pegar Itens já com código de pedido e ord monatgem caso tenha
                StringBuilder sbSelect = new StringBuilder();
                // Item rows are read back rather than built from the fillings. They are joined to
                // the attribute name and product data and ordered by ifgrpi_contador, with the
                // product code trimmed on both sides.
                sbSelect.AppendLine("SELECT");
                sbSelect.AppendLine("    gratr_nome,");
                sbSelect.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                sbSelect.AppendLine("    prod_desc,");
                sbSelect.AppendLine("    prod_unit,");
                sbSelect.AppendLine("    Interceptacao_Fluxo_Gerador_Produto_Itens.*");
                sbSelect.AppendLine("FROM Interceptacao_Fluxo_Gerador_Produto_Itens");
                sbSelect.AppendLine("INNER JOIN Gerador_Produto_Atributo ON ifgrpi_origem_gratr_id = gratr_id");
                sbSelect.AppendLine("INNER JOIN Product ON ifgrpi_prod_fkey = prod_pkey");
                sbSelect.AppendLine("WHERE ifgrpi_sessa_id = " + mySessao.ID);
                sbSelect.AppendLine("ORDER BY ifgrpi_contador");

                DataSet ds = objConexao.Carregar_DataSet(sbSelect.ToString());
                
                // Replaced on each call, so Itens lists only this run's rows.
                Apuracao.Itens = new List<clsApuracao.Item>();

                foreach (DataRow drItem in ds.Tables[0].Rows)
                {
                    clsApuracao.Item item = new clsApuracao.Item();

                    item.GridCol_Origem_gratr_id = Convert.ToInt32(drItem["ifgrpi_origem_gratr_id"]);
                    item.GridCol_Origem_Atributo_Nome = drItem["gratr_nome"].ToString();
                    // A NULL origin value ID becomes int.MinValue, the marker Gerar_Produto checks
                    // before writing gprit_gratv_id.
                    if(drItem["ifgrpi_origem_gratv_id"].Equals(DBNull.Value) == false)
                        item.GridCol_Origem_gratv_id = Convert.ToInt32(drItem["ifgrpi_origem_gratv_id"]);
                    else
                        item.GridCol_Origem_gratv_id = int.MinValue;

                    item.GridCol_Prod_Pkey = drItem["ifgrpi_prod_fkey"].ToString();
                    item.GridCol_Codigo = drItem["prod_bar__code"].ToString();
                    item.GridCol_Descricao = drItem["prod_desc"].ToString();
                    item.GridCol_UN = drItem["prod_unit"].ToString();
                    item.GridCol_Quantidade = Convert.ToDecimal(drItem["ifgrpi_quantidade"]);
                    // The initial price is set before the final price, because the final price
                    // setter derives the discount from the initial price. In the reverse order the
                    // initial price would still be 0 and the discount would stay 0.
                    item.GridCol_Unitario_Inicial = Convert.ToDecimal(drItem["ifgrpi_unitario"]);
                    item.GridCol_Unitario_Final = Convert.ToDecimal(drItem["ifgrpi_unitario"]);

                    Apuracao.Itens.Add(item);
                }

                // The resolved description is reread from the summary row and replaces the one
                // computed above whenever that row exists; the resolved code is not reread.
                sbSelect = new StringBuilder();
                sbSelect.AppendLine("SELECT");
                sbSelect.AppendLine("    *");
                sbSelect.AppendLine("FROM Interceptacao_Fluxo_Gerador_Produto");
                sbSelect.AppendLine("WHERE ifgrpr_sessa_id = " + mySessao.ID);
                
                ds = objConexao.Carregar_DataSet(sbSelect.ToString());
                // If the summary row is missing, the description computed in this method is kept.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drFluxoGeradorProdutoResumo = ds.Tables[0].Rows[0];
                    Apuracao.Descricao_Final = drFluxoGeradorProdutoResumo["ifgrpr_formula_descricao_res"].ToString();
                }

                // Returns null on success; errors reach the caller through the rethrow.
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Gera o produto baseado em todos atributos preenchidos.
        /// </summary>
        /// <param name="objProduto">Retorna o produto gerado ou atualizado.</param>
        public Exception Gerar_Produto(out clsProduto objProduto)
        {
            // Creates or updates the product for the current TAG_Final. It needs Apurar to have
            // run, because it reads Apuracao.Itens and takes the first item's product as the base
            // whose tax fields are copied. A registry row for the tag means update; otherwise a
            // new code is computed and a registry row inserted. Both paths then rebuild the
            // registry item and value rows and the technical sheet, update cost and price, log an
            // event, and commit one transaction.
            ConexaoSqlClient objConexao = null;
            // Tracks whether a transaction is open, so the catch block only rolls back when this
            // method started one.
            bool bTransacaoAberta = false;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                //Pega dados do produto base
                clsProduto produtoBase = new clsProduto(mySessao, objConexao);
                // Apuracao.Itens must hold at least one item; with no component items this line
                // throws before any write.
                produtoBase.Pkey = Apuracao.Itens[0].GridCol_Prod_Pkey;
                produtoBase.Carregar();

                objProduto = new clsProduto(mySessao, objConexao);

                string gprReg_ID;

                StringBuilder sbSelect = new StringBuilder();
                sbSelect.Append("SELECT gpreg_id, gpreg_prod_fkey FROM Gerador_Produto_Registro WHERE gpreg_tag = '" + Texto.Duplicar_Aspa(this.TAG_Final) + "'");

                DataSet ds = objConexao.Carregar_DataSet(sbSelect.ToString());

                // Kept for the event message and data below, which record whether an existing
                // product was regenerated.
                bool bProduto_Existia = ds.Tables[0].Rows.Count > 0;

                //Se existir atualiza dados.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The existing product is loaded first, so fields not assigned below keep
                    // their stored values when it is saved.
                    objProduto.Pkey = ds.Tables[0].Rows[0]["gpreg_prod_fkey"].ToString();
                    objProduto.Carregar();

                    // Descriptive and classification fields come from the apuração and the
                    // generator, and the tax fields are copied from the base product. The insert
                    // branch repeats the same assignments, so a change must be made in both.
                    objProduto.Descricao = Apuracao.Descricao_Final;
                    objProduto.Descricao_Tecnica_PT = string.Empty;
                    objProduto.Apelido = Apuracao.Descricao_Final;
                    objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = myGerador_Produto.Prod_fal3_fkey };
                    objProduto.Fabricante = new clsFabricante(null) { ID = myGerador_Produto.Prod_fact_fkey };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = myGerador_Produto.Prod_spti_fkey };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    objProduto.NCM = produtoBase.NCM;
                    objProduto.CST_Origem = produtoBase.CST_Origem;
                    objProduto.CST_ICMS = produtoBase.CST_ICMS;
                    objProduto.ICMS_Aliquota = produtoBase.ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = produtoBase.ICMS_Base_Calculo;
                    objProduto.CST_PIS = produtoBase.CST_PIS;
                    objProduto.PIS_Aliquota = produtoBase.PIS_Aliquota;
                    objProduto.CST_COFINS = produtoBase.CST_COFINS;
                    objProduto.COFINS_Aliquota = produtoBase.COFINS_Aliquota;
                    objProduto.CST_IPI = produtoBase.CST_IPI;
                    objProduto.IPI_Aliquota = produtoBase.IPI_Aliquota;
                    objProduto.Fabricado = true;

                    // The transaction opens only after all reads, just before the first write.
                    objConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    objProduto.Salvar();

                    SQLEdit objEdit = new SQLEdit();

                    // The registry row keeps its tag, product and generated code; only the
                    // technical description, the session and the update date change.
                    objEdit.Edit("Gerador_Produto_Registro", string.Format("WHERE gpreg_id = {0}", ds.Tables[0].Rows[0]["gpreg_id"]), SQLEdit.eType.Update);
                    objEdit.Fd("gpreg_descricao_tecnica", Apuracao.Descricao_Tecnica, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gpreg_sessa_id", mySessao.ID);
                    objEdit.Fd("gpreg_data_atualizacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);
                    objEdit.CreateSQL();

                    objConexao.Executar_Sql(objEdit.SQL);
                }
                //Se não existe, insere novo registro.
                else
                {
                    // Same field assignments as the update branch, applied to a new, empty
                    // product.
                    objProduto.Descricao = Apuracao.Descricao_Final;
                    objProduto.Descricao_Tecnica_PT = string.Empty;
                    objProduto.Apelido = Apuracao.Descricao_Final;
                    objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
                    objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = myGerador_Produto.Prod_fal3_fkey };
                    objProduto.Fabricante = new clsFabricante(null) { ID = myGerador_Produto.Prod_fact_fkey };
                    objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = myGerador_Produto.Prod_spti_fkey };
                    objProduto.Eh_Servico = false;
                    objProduto.Ativo = true;
                    objProduto.NCM = produtoBase.NCM;
                    objProduto.CST_Origem = produtoBase.CST_Origem;
                    objProduto.CST_ICMS = produtoBase.CST_ICMS;
                    objProduto.ICMS_Aliquota = produtoBase.ICMS_Aliquota;
                    objProduto.ICMS_Base_Calculo = produtoBase.ICMS_Base_Calculo;
                    objProduto.CST_PIS = produtoBase.CST_PIS;
                    objProduto.PIS_Aliquota = produtoBase.PIS_Aliquota;
                    objProduto.CST_COFINS = produtoBase.CST_COFINS;
                    objProduto.COFINS_Aliquota = produtoBase.COFINS_Aliquota;
                    objProduto.CST_IPI = produtoBase.CST_IPI;
                    objProduto.IPI_Aliquota = produtoBase.IPI_Aliquota;
                    objProduto.Fabricado = true;

                    // The transaction must be open before the code is computed. The application
                    // lock taken in _Apurar_Codigo_Novo_Produto is owned by the transaction, so it
                    // is held until commit or rollback, and no other session can compute the same
                    // next number before this product is saved.
                    objConexao.Transacao_Begin();
                    bTransacaoAberta = true;

                    objProduto.Codigo = _Apurar_Codigo_Novo_Produto(objConexao);

                    // The product is saved with its new code before the registry row that
                    // references its Pkey is inserted.
                    objProduto.Salvar();

                    // The registry ID comes from a database sequence and is fetched before the
                    // insert, so it can be written explicitly.
                    gprReg_ID = objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_gpreg_id AS Proximo", null).ToString();

                    SQLEdit objEdit = new SQLEdit();

                    objEdit.AddNew("Gerador_Produto_Registro");
                    objEdit.Fd("gpreg_id", gprReg_ID, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gpreg_sessa_id", mySessao.ID);
                    objEdit.Fd("gpreg_gerad_id", myGerador_Produto.ID);
                    objEdit.Fd("gpreg_tag", this.TAG_Final, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gpreg_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.Texto);
                    // New registry rows are marked as not special and record the generated code,
                    // which _Apurar_Codigo_Novo_Produto later counts along with Product codes.
                    objEdit.Fd("gpreg_especial", false, SQLEdit.eSQLEdit_DataType.Booleano);
                    objEdit.Fd("gpreg_descricao_tecnica", Apuracao.Descricao_Tecnica, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gpreg_data_atualizacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);
                    objEdit.Fd("gpreg_codigo_gerado", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gpreg_data_criacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Formula);

                    objEdit.CreateSQL();

                    objConexao.Executar_Sql(objEdit.SQL);
                }

                // The registry ID is reread by tag, so both branches share one value for the
                // rebuilds below.
                gprReg_ID = objConexao.Pegar_Campo("SELECT gpreg_id FROM Gerador_Produto_Registro WHERE gpreg_tag = '" + Texto.Duplicar_Aspa(this.TAG_Final) + "'", null).ToString();

                //Deleta Registro de itens do registro desse gerador
                objConexao.Executar_Sql("DELETE FROM Gerador_Produto_Registro_Item WHERE gprit_gpreg_id = " + gprReg_ID);

                //Deleta Registro de Valores do registro desse gerador
                objConexao.Executar_Sql("DELETE FROM Gerador_Produto_Registro_Valor WHERE gpivl_gpreg_id = " + gprReg_ID);

                // Item and value rows are deleted above and then reinserted, so a regenerated
                // product reflects only the current fillings and keeps nothing from earlier runs.
                foreach (clsApuracao.Item item in Apuracao.Itens)
                {
                    //Insere Registros de Itens Usados Nesse Produto

                    SQLEdit objEdit = new SQLEdit();

                    objEdit.AddNew("Gerador_Produto_Registro_Item");
                    objEdit.Fd("gprit_gpreg_id", gprReg_ID);
                    objEdit.Fd("gprit_gratr_id", item.GridCol_Origem_gratr_id);
                    // The int.MinValue marker from Apurar leaves gprit_gratv_id out of the insert.
                    if (item.GridCol_Origem_gratv_id != int.MinValue)
                        objEdit.Fd("gprit_gratv_id", item.GridCol_Origem_gratv_id);
                    objEdit.Fd("gprit_prod_fkey", item.GridCol_Prod_Pkey, SQLEdit.eSQLEdit_DataType.Texto);
                    objEdit.Fd("gprit_quantidade", item.GridCol_Quantidade);
                    objEdit.Fd("gprit_unitario_inicial", item.GridCol_Unitario_Inicial);
                    objEdit.Fd("gprit_unitario_final", item.GridCol_Unitario_Final);
                    objEdit.Fd("gprit_observacoes", item.GridCol_Observacoes, SQLEdit.eSQLEdit_DataType.Texto);

                    objEdit.CreateSQL();

                    objConexao.Executar_Sql(objEdit.SQL);
                }

                //Insere Registros de Valores Usados Nesse Produto 
                foreach (clsPreenchimento preenchimento in Preenchimento)
                {
                    // Value rows follow the same numeric-or-ID split as the interception rows in
                    // Apurar, plus the text shown for each filling.
                    SQLEdit objEdit = new SQLEdit();

                    objEdit.AddNew("Gerador_Produto_Registro_Valor");
                    objEdit.Fd("gpivl_gpreg_id", gprReg_ID);
                    objEdit.Fd("gpivl_gratr_id", preenchimento.Atributo.ID);
                    if (preenchimento.Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        objEdit.Fd("gpivl_valor_numerico", preenchimento.Valor_Atributo.Valor_Numerico);
                        objEdit.Fd("gpivl_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.Formula);
                    }
                    else
                    {
                        objEdit.Fd("gpivl_gratv_id", preenchimento.Valor_Atributo.ID);
                        objEdit.Fd("gpivl_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.Formula);
                    }
                    objEdit.Fd("gpivl_descricao",
                        preenchimento.Texto_Para_Formar_Descricao.IsNullOrWhiteSpace() == false ?
                        preenchimento.Texto_Para_Formar_Descricao :
                        preenchimento.Valor_Literal,
                        SQLEdit.eSQLEdit_DataType.Texto);

                    objEdit.CreateSQL();

                    objConexao.Executar_Sql(objEdit.SQL);
                }

                //==INÍCIO FICHA TÉCNICA E ITENS

                clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;
                // An existing technical sheet is rebound to this connection and emptied. Otherwise
                // a new sheet is inserted and associated with the product. Either way its items
                // are rebuilt from the summarized list below.
                if (objProduto.Ficha_Tecnica != null)
                {
                    objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;

                    objProduto_Ficha_Tecnica.Conexao = objConexao;

                    objProduto_Ficha_Tecnica.Excluir_Itens();
                }
                else
                {
                    objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, objConexao);
                    objProduto_Ficha_Tecnica.Fantasma = false;

                    // The new sheet is inserted before it is associated, so the product links to a
                    // saved sheet.
                    objProduto_Ficha_Tecnica.Inserir();

                    objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
                }

                decimal dCustoCalculado = 0;
                // Itens_Resumidos merges repeated products, so each component appears once in the
                // sheet with its summed quantity.
                List<clsApuracao.Item_Resumido> itens = Apuracao.Itens_Resumidos;
                foreach (clsApuracao.Item_Resumido item in itens)
                {
                    clsProduto_Ficha_Tecnica_Item obj_Ficha_Tecnica_Item = new clsProduto_Ficha_Tecnica_Item(mySessao, objConexao);

                    obj_Ficha_Tecnica_Item.Produto_Ficha_Tecnica = objProduto_Ficha_Tecnica;
                    // Only the key is set on the component product; the sheet item does not load
                    // the rest of its data here.
                    obj_Ficha_Tecnica_Item.Produto = new clsProduto(null) { Pkey = item.GridCol_Prod_Pkey };
                    obj_Ficha_Tecnica_Item.Quantidade = item.GridCol_Quantidade;
                    obj_Ficha_Tecnica_Item.Comprimento = 0;
                    obj_Ficha_Tecnica_Item.Largura = 0;

                    obj_Ficha_Tecnica_Item.Inserir();
                    // The calculated cost sums each summarized subtotal, that is, the summed
                    // quantity times the first occurrence's final unit price.
                    dCustoCalculado += item.GridCol_SubTotal;
                }

                // The replacement cost comes from the sheet's own items, while the price below
                // uses the cost summed from the apuração.
                decimal dCusto_Reposicao_Calculado = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

                objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao_Calculado, "Negocios.Gerador_Produto.Gerador.Gerar_produto()", "Gerador de Produtos", mySessao.Build);
                // The price update receives the cost summed from the summarized items.
                objProduto.Atualizar_Preco(1, dCustoCalculado, "Negocios.Gerador_Produto.Gerador.Gerar_produto()", string.Empty, mySessao.Build);

                //Registrar evento de produto gerado.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eEventos.Gerador_Produto_Gerado,
                    GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                    objProduto.Codigo,
                    objProduto.Pkey,
                    bProduto_Existia
                        ? "Produto regerado a partir do gerador [" + myGerador_Produto.Nome + "]: a TAG apurada já possuía produto, que foi atualizado."
                        : "Produto gerado a partir do gerador [" + myGerador_Produto.Nome + "].",
                    dados_adicionais: new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerador_Produto.ID)),
                        new KeyValuePair<string, string>("gerad_nome", myGerador_Produto.Nome),
                        new KeyValuePair<string, string>("gpreg_tag", this.TAG_Final),
                        new KeyValuePair<string, string>("prod_codigo", objProduto.Codigo),
                        new KeyValuePair<string, string>("prod_descricao", Apuracao.Descricao_Final),
                        new KeyValuePair<string, string>("produto_ja_existia", bProduto_Existia.ToString())
                    });

                //Finaliza transação em andamento.
                objConexao.Transacao_Commit();
                // Cleared after the commit, so the catch block no longer treats a transaction as
                // open.
                bTransacaoAberta = false;

                return null;
            }
            catch
            {
                // Rolls back until the connection's transaction counter reaches zero, which also
                // covers nested levels if any are open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bTransacaoAberta)
                {
                    while (objConexao.Contador_Transacoes > 0)
                        objConexao.Transacao_Rollback();
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Apura o codigo definitivo do produto a partir do código final montado pelo gerador.
        /// Resolve o marcador SEQ(n) e um possível desenho do mesmo, substituindo pelo próximo número da sequência sem usar SEQUENCE do SQL.
        /// A sequência prevista parte do maior código já existente tanto em Product quanto em Gerador_Produto_Registro que comece pelo mesmo início e termine pelo mesmo fim.
        /// Impõe uma trava de aplicação para evitar que dois usuários calculem o mesmo próximo código ao mesmo tempo.
        /// Se o código resultante ultrapassar 60 caracteres, dispara exceção.
        /// </summary>
        private string _Apurar_Codigo_Novo_Produto(ConexaoSqlClient objConexao)
        {
            // Turns Apuracao.Codigo_Final into the definitive code. Only the first SEQ(n) marker,
            // with n from 1 to 9, is replaced; without one, the trimmed formula is the code. It
            // must run inside the caller's open transaction, because the lock it takes is owned by
            // that transaction.
            string sFormula = Apuracao.Codigo_Final.Trim();
            string sCodigo;

            // SEQ(0) and two-digit counts do not match, so such text stays literal in the code.
            Match mtcSeq = Regex.Match(sFormula, @"SEQ\(([1-9])\)");
            if (mtcSeq.Success == false)
            {
                sCodigo = sFormula;
            }
            else
            {
                int iDigitos = Convert.ToInt32(mtcSeq.Groups[1].Value);
                // Worked example: "TB-SEQ(4)-AZ" gives sInicio "TB-", sFim "-AZ" and iDigitos 4.
                string sInicio = sFormula.Substring(0, mtcSeq.Index);
                string sFim = sFormula.Substring(mtcSeq.Index + mtcSeq.Length);

                //Usa checagem por like com relação ao início e fim e numeração, mas sem usar SEQUENCE por causa que tabela de controle esta sendo utilizado no lugar de um SEQUENCE CTB/ESC.

                //Trava a partir do início e fim da fórmula, assim formulas independentes nao brigam, os 2 usuários cairao neste mesmo recurso.
                StringBuilder sbLock = new StringBuilder();
                // sp_getapplock returns zero or a positive value when the lock is granted and a
                // negative value on timeout, deadlock or error. The 30000 ms timeout makes a
                // waiting user fail after 30 seconds instead of blocking. The resource name
                // includes the start and the end, so only formulas with the same fixed parts wait
                // on each other.
                sbLock.AppendLine("DECLARE @retorno INT");
                sbLock.AppendLine("EXEC @retorno = sp_getapplock @Resource = '" + Texto.Duplicar_Aspa("Gerador_Produto_SEQ|" + sInicio + "|" + sFim) + "', @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 30000");
                sbLock.AppendLine("SELECT @retorno");
                // A negative result stops generation with a message before any code is computed.
                if (Convert.ToInt32(objConexao.Pegar_Campo(sbLock.ToString(), null)) < 0)
                    throw new MensagemInformativa_Exception("Outro usuário está gerando um produto com o mesmo início de código. Aguarde alguns instantes e conclua novamente.");

                // For the example the pattern is TB-[0-9][0-9][0-9][0-9]-AZ, with the fixed parts
                // escaped so that "_", "%" and "[" in them match literally.
                string sPadrao = Texto.Duplicar_Aspa(_Escapar_Like(sInicio) + string.Concat(Enumerable.Repeat("[0-9]", iDigitos)) + _Escapar_Like(sFim));
                // SQL SUBSTRING is 1-based, so the digits start one past the prefix length:
                // position 4 for "TB-".
                int iAposInicio = sInicio.Length + 1;

                StringBuilder sbSelect = new StringBuilder();
                // Takes the highest number among Product codes and generated registry codes that
                // match the pattern; ISNULL gives 0 when none match, so the first code gets number
                // 1.
                sbSelect.AppendLine(string.Format("SELECT ISNULL(MAX(CAST(SUBSTRING(codigo, {0}, {1}) AS INT)), 0)", iAposInicio, iDigitos));
                sbSelect.AppendLine("FROM (");
                sbSelect.AppendLine("    SELECT RTRIM(prod_bar__code) AS codigo FROM Product WHERE prod_bar__code LIKE '" + sPadrao + "'");
                sbSelect.AppendLine("    UNION ALL");
                sbSelect.AppendLine("    SELECT RTRIM(gpreg_codigo_gerado) FROM Gerador_Produto_Registro WHERE gpreg_codigo_gerado LIKE '" + sPadrao + "'");
                sbSelect.AppendLine(") Codigos");

                // If the highest existing code is TB-0127-AZ, iProximo is 128.
                int iProximo = Convert.ToInt32(objConexao.Pegar_Campo(sbSelect.ToString(), null)) + 1;

                // With SEQ(2) and 99 already used, 100 has 3 digits, so generation stops with a
                // message asking for more digits.
                if (iProximo.ToString().Length > iDigitos)
                    throw new MensagemInformativa_Exception(string.Format("A numeração dos códigos iniciados por [{0}] chegou ao limite de {1} dígitos da fórmula de código do gerador (SEQ({2})). Aumente os dígitos na fórmula para continuar gerando.", sInicio, iDigitos, iDigitos));

                // The number is formatted to iDigitos with CALTARIX_Preencher_Zeros and placed
                // between the fixed parts.
                sCodigo = sInicio + iProximo.ToString().CALTARIX_Preencher_Zeros(iDigitos) + sFim;
            }

            // A formula that resolves to blank text is rejected before the length and duplicate
            // checks.
            if (sCodigo.IsNullOrWhiteSpace())
                throw new MensagemInformativa_Exception("A fórmula de código do gerador não produziu nenhum código para esta configuração. Confira a fórmula no configurador do gerador.");

            if (sCodigo.Length > 60)
                throw new MensagemInformativa_Exception(string.Format("O código apurado [{0}] tem {1} caracteres, e o código de produto aceita no máximo 60. Confira a fórmula de código do gerador.", sCodigo, sCodigo.Length));

            // Checks against existing products, which also catches a fixed code with no SEQ marker
            // that is already in use.
            if (clsProduto.Existe_Codigo(objConexao, sCodigo))
                throw new MensagemInformativa_Exception("O código [" + sCodigo + "] apurado para este produto já existe no cadastro. Confira a fórmula de código do gerador ou o produto que já usa esse código.");

            return sCodigo;
        }

        /// <summary>
        /// Escapa caracteres curingas do LIKE no SQL Server para que o texto fixo da fórmula seja usado de forma literal.
        /// Colchetes são escapados primeiro para não re-escapar os colchetes inseridos pelos curingas depois.
        /// </summary>
        private static string _Escapar_Like(string sTexto)
        {
            // "A_B[1]" becomes "A[_]B[[]1]". Replacing "_" first would give "[_]", and the bracket
            // step would then turn that into "[[]_]".
            return sTexto.Replace("[", "[[]").Replace("_", "[_]").Replace("%", "[%]");
        }
    }
}
