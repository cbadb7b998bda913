/*
 * Models a tag stored through stored procedures, with a main name plus optional English and
 * Spanish names and descriptions, a colour, a trash flag and a creation session. Names are
 * normalized to lowercase, unaccented, underscore-separated text by Normalizar_Nome. Validar_Nome
 * then checks them, including the rule that only system tags may start with "sys_". Inserir and
 * Atualizar validate and normalize before writing. Carregar and Carregar_Por_Nome fill every field
 * from the first returned row through _Carregar_Campos. The creation session is fetched lazily
 * from the ID kept by that load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Objetos.Repositorio
{
    public class clsEtiqueta : ClasseBase
    {
        #region Constantes
        public const string cntEtiqueta_Imprimir_OP = "8F3C1A20-5D74-4C9E-B1A6-000000000001";
        public const string cntEtiqueta_Imprimir_PC = "8F3C1A20-5D74-4C9E-B1A6-000000000002";
        public const string cntEtiqueta_DFe_XML = "8F3C1A20-5D74-4C9E-B1A6-000000000003";
        public const string cntEtiqueta_DFe_PDF = "8F3C1A20-5D74-4C9E-B1A6-000000000004";
        /// <summary>
        /// Reserved prefix that Validar_Nome requires on system tag names and forbids on all
        /// others.
        /// </summary>
        public const string cntPrefixo_Sistema = "sys_";
        /// <summary>
        /// Normalizar_Nome writes a literal '_', so Validar_Nome accepts its output only while this
        /// constant is also '_'.
        /// </summary>
        public const char cntSeparador = '_';
        public const string cntIdioma_Portugues = "pt";
        public const string cntIdioma_Ingles = "en";
        public const string cntIdioma_Espanhol = "es";
        #endregion Constantes

        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Nome_Ingles { get; set; } = string.Empty;
        public string Nome_Espanhol { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Descricao_Ingles { get; set; } = string.Empty;
        public string Descricao_Espanhol { get; set; } = string.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this, so on a new object it is false, and Inserir rejects any
        /// name that starts with "sys_".
        /// </summary>
        public bool Sistema { get; private set; }
        public bool Lixeira { get; set; }
        /// <summary>
        /// Color.Empty means no colour; it is written to the database as NULL and read back the
        /// same way.
        /// </summary>
        public System.Drawing.Color Cor { get; set; } = Color.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Loads the creation session on first read and caches it; the result is null while
        /// Sessao_Criacao_ID is blank.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && Sessao_Criacao_ID.IsNullOrWhiteSpace() == false)
                {
                    // When the tag's connection is already open, the session shares it and leaves
                    // it open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // Otherwise the session opens its own connection from the connection
                        // string, and that connection is closed right after loading.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        /// <summary>
        /// Filled only by _Carregar_Campos; a NULL column arrives here as an empty string, so no
        /// session is loaded.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;

        #endregion Propriedades

        #region Construtores

        public clsEtiqueta(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEtiqueta(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEtiqueta(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        private void Salvar()
        {
        }

        /// <summary>
        /// <para>Normaliza o nome para o padrão armazenado: minúsculo, sem acento, sem espaço (palavras separadas por "_").</para>
        /// </summary>
        /// <param name="sNome">Texto de entrada, ex.: "Danfe OP"</param>
        /// <returns>Em caso de sucesso, o nome normalizado, ex.: "danfe_op"</returns>
        public static string Normalizar_Nome(string sNome)
        {
            // Null, empty and whitespace-only input all return an empty string, which Validar_Nome
            // reports as an empty name.
            if (string.IsNullOrWhiteSpace(sNome))
            {
                return string.Empty;
            }

            // Trace: "  #Danfe  Op.  " trims to "#Danfe  Op.", then loses the "#", is trimmed
            // again and becomes "danfe  op.".
            string sNome_Normalizado = sNome.Trim().TrimStart('#').Trim().ToLower();
            sNome_Normalizado = _Remover_Acentos(sNome_Normalizado);
            // Spaces, hyphens and dots all become separators, so "danfe  op." turns into
            // "danfe__op_".
            sNome_Normalizado = sNome_Normalizado.Replace(' ', '_').Replace('-', '_').Replace('.', '_');

            // Replace works in a single pass, so longer runs such as "____" need the loop to
            // shrink down to one "_".
            while (sNome_Normalizado.Contains("__"))
            {
                sNome_Normalizado = sNome_Normalizado.Replace("__", "_");
            }

            // Stripping the outer underscores finishes the trace as "danfe_op"; a leading "_sys"
            // would also lose its underscore here.
            return sNome_Normalizado.Trim('_');
        }

        /// <summary>
        /// <para>Valida se o nome informado segue o padrão de etiqueta.</para>
        /// </summary>
        /// <param name="sNome">Nome (qualquer idioma, sem o "#")</param>
        /// <param name="bSistema">Indica se o nome pertence a uma etiqueta de sistema (OBRIGA o prefixo sys_).</param>
        /// <returns>String vazia se válido, ou descrição do erro e solução.</returns>
        public static string Validar_Nome(string sNome, bool bSistema)
        {
            // The check runs on the normalized form, so accents, case, spaces and a leading "#"
            // never cause an error on their own.
            string sNome_Normalizado = Normalizar_Nome(sNome);

            if (string.IsNullOrWhiteSpace(sNome_Normalizado))
            {
                return "O nome da etiqueta não pode ficar vazio.";
            }

            foreach (char cCaracter in sNome_Normalizado)
            {
                // Only a-z, 0-9 and the separator pass, so "nota/fiscal" stops here with the error
                // for "/".
                if ((cCaracter >= 'a' && cCaracter <= 'z') || (cCaracter >= '0' && cCaracter <= '9') || cCaracter == cntSeparador)
                {
                    continue;
                }

                return "O caractere \"" + cCaracter + "\" não pode ser usado em etiqueta. " +
                       "Use apenas letras, números e \"" + cntSeparador + "\" para separar palavras.";
            }

            // Ordinal match on the normalized text, so "Sys Nota" becomes "sys_nota" and counts as
            // prefixed.
            bool bTemPrefixo = sNome_Normalizado.StartsWith(cntPrefixo_Sistema, StringComparison.Ordinal);

            // A user tag named "sys_x" is refused; a system tag named "x" is refused by the next
            // check.
            if (bSistema == false && bTemPrefixo)
            {
                return "O prefixo \"" + cntPrefixo_Sistema + "\" é reservado às etiquetas de sistema. " +
                       "Para resolver, escolha um nome que não comece com \"" + cntPrefixo_Sistema + "\".";
            }

            if (bSistema && bTemPrefixo == false)
            {
                return "Nome de etiqueta de sistema começa sempre com \"" + cntPrefixo_Sistema + "\". " +
                       "Para resolver, mantenha o prefixo também na tradução.";
            }

            // An empty string means valid; callers test for blank rather than for null.
            return string.Empty;
        }

        /// <summary>
        /// Checks the main name, which is always required, and each translation only when it is
        /// filled in. Every name is checked against the same Sistema flag, so a system tag's
        /// translations must keep the prefix too. The first failure throws
        /// ParametroInvalido_Exception, passed through Erros.Traduzir_Erro.
        /// </summary>
        private void _Validar_Nomes()
        {
            string sErro = Validar_Nome(Nome, Sistema);

            if (string.IsNullOrWhiteSpace(sErro) == false)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(sErro));
            }

            if (Nome_Ingles.IsNullOrWhiteSpace() == false)
            {
                sErro = Validar_Nome(Nome_Ingles, Sistema);

                if (string.IsNullOrWhiteSpace(sErro) == false)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(sErro));
                }
            }

            if (Nome_Espanhol.IsNullOrWhiteSpace() == false)
            {
                sErro = Validar_Nome(Nome_Espanhol, Sistema);

                if (string.IsNullOrWhiteSpace(sErro) == false)
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(sErro));
                }
            }
        }

        /// <summary>
        /// Splits each accented letter into its base letter and combining marks (FormD), keeps only
        /// the base letters, and recomposes the result, so "ação" becomes "acao".
        /// </summary>
        private static string _Remover_Acentos(string sTexto)
        {
            string sFormataDo = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oResultado = new StringBuilder(sFormataDo.Length);

            foreach (char cLetra in sFormataDo)
            {
                // Combining accents are NonSpacingMark characters; any letter that does not
                // decompose, such as "ø", is kept as it is.
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cLetra) == System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                oResultado.Append(cLetra);
            }

            // Recomposing to FormC keeps any remaining sequences in their composed form.
            return oResultado.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// <para>Resolve o nome de exibição de acordo com o idioma solicitado, com fallback para o campo principal.</para>
        /// </summary>
        /// <param name="sIdioma">"pt", "en" ou "es". Para qualquer outro valor, ou para campo vazio, devolve o nome principal.</param>
        public string Pegar_Nome(string sIdioma)
        {
            // Language codes match exactly, so "EN" or "en-US" fall through to Nome, as does "en"
            // when Nome_Ingles is blank.
            if (sIdioma == cntIdioma_Ingles && !Nome_Ingles.IsNullOrWhiteSpace())
            {
                return Nome_Ingles;
            }

            if (sIdioma == cntIdioma_Espanhol && !Nome_Espanhol.IsNullOrWhiteSpace())
            {
                return Nome_Espanhol;
            }

            // Portuguese, any unknown code and any blank translation all end here.
            return Nome;
        }

        /// <summary>
        /// Same fallback as Pegar_Nome, applied to the descriptions: "es" with a blank
        /// Descricao_Espanhol returns Descricao.
        /// </summary>
        public string Pegar_Descricao(string sIdioma)
        {
            if (sIdioma == cntIdioma_Ingles && !Descricao_Ingles.IsNullOrWhiteSpace())
            {
                return Descricao_Ingles;
            }

            if (sIdioma == cntIdioma_Espanhol && !Descricao_Espanhol.IsNullOrWhiteSpace())
            {
                return Descricao_Espanhol;
            }

            return Descricao;
        }

        /// <summary>
        /// <para>Insere uma nova etiqueta</para>
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome)));
            }

            // Validation runs before Nome is overwritten, so an invalid name leaves the object
            // unchanged apart from the exception.
            _Validar_Nomes();

            // A fresh GUID is made on every call, so calling Inserir twice on one object inserts
            // two rows.
            ID = Guid.NewGuid().ToString();
            // Nome is stored back in normalized form, while the translated names are normalized
            // only in the parameters and keep their typed text on the object.
            Nome = Normalizar_Nome(Nome);

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Inserir");

            oSP.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            oSP.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Nome, false);
            // A blank translation normalizes to an empty string, not NULL.
            oSP.Adicionar_Parametro("@etiq_nome_en", SqlDbType.VarChar, Normalizar_Nome(Nome_Ingles), false);
            oSP.Adicionar_Parametro("@etiq_nome_es", SqlDbType.VarChar, Normalizar_Nome(Nome_Espanhol), false);
            oSP.Adicionar_Parametro("@etiq_descricao", SqlDbType.VarChar, Descricao, false);
            oSP.Adicionar_Parametro("@etiq_descricao_en", SqlDbType.VarChar, Descricao_Ingles, false);
            oSP.Adicionar_Parametro("@etiq_descricao_es", SqlDbType.VarChar, Descricao_Espanhol, false);

            // Color.ToArgb packs alpha, red, green and blue into one Int32; _Carregar_Campos
            // reverses it with Color.FromArgb.
            if (Cor.IsEmpty)
            {
                oSP.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
            }

            // Without a session, or with a blank session ID, the creation session is stored as
            // NULL.
            if (mySessao != null && mySessao.ID.IsNullOrWhiteSpace() == false)
            {
                oSP.Adicionar_Parametro("@etiq_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@etiq_criacao_sessa_id", SqlDbType.Int, DBNull.Value, false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                // Set only after the procedure succeeds; on failure the new ID stays on the object
                // but the object is not marked as loaded.
                myCarregado = true;
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }
        }

        /// <summary>
        /// <para>Atualiza os dados (nomes / descrições / cor / lixeira) de uma etiqueta.</para>
        /// </summary>
        public void Atualizar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome)));
            }

            // Same name validation and normalization as Inserir; the existing ID is kept, and the
            // creation session is not sent.
            _Validar_Nomes();
            Nome = Normalizar_Nome(Nome);

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Salvar_Atualizar");

            // Guid.Parse throws FormatException when ID is not a GUID, before any database call.
            oSP.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            oSP.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Nome, false);
            oSP.Adicionar_Parametro("@etiq_nome_en", SqlDbType.VarChar, Normalizar_Nome(Nome_Ingles), false);
            oSP.Adicionar_Parametro("@etiq_nome_es", SqlDbType.VarChar, Normalizar_Nome(Nome_Espanhol), false);
            oSP.Adicionar_Parametro("@etiq_descricao", SqlDbType.VarChar, Descricao, false);
            oSP.Adicionar_Parametro("@etiq_descricao_en", SqlDbType.VarChar, Descricao_Ingles, false);
            oSP.Adicionar_Parametro("@etiq_descricao_es", SqlDbType.VarChar, Descricao_Espanhol, false);
            // This is the only write that carries Lixeira, so moving a tag to or from the trash
            // goes through Atualizar.
            oSP.Adicionar_Parametro("@etiq_lixeira", SqlDbType.Bit, Lixeira, false);

            if (Cor.IsEmpty)
            {
                oSP.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                oSP.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, Cor.ToArgb(), false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }
        }

        /// <summary>
        /// <para>Exclui a etiqueta caso ela NÃO esteja associada a nenhum documento.</para>
        /// </summary>
        /// <returns>True caso tenha sido excluída, False caso tenha sido bloqueada por estar em uso.</returns>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Excluir");

            // The procedure reports through this return value whether the row was removed or kept
            // because the tag is in use.
            oSP.Adicionar_Parametro_Retorno("@excluida", SqlDbType.Bit);
            oSP.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);

                // A 1 or true return value maps to true; 0 means the delete was refused.
                return Convert.ToBoolean(oSP.Retorno_Valor);
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }
        }

        /// <summary>
        /// <para>Carrega os dados de uma etiqueta a partir do ID.</para>
        /// </summary>
        /// <returns>True em caso de sucesso, False caso a etiqueta não exista.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Carregar_ID");

            oSP.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }

            // With no row, the fields keep whatever they held before the call.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            // Counted before disposal, because the DataSet cannot be read once it is released.
            bool bEncontrou = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released here, so no caller keeps a reference to it.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bEncontrou;
        }

        /// <summary>
        /// <para>Carrega uma etiqueta a partir de seu nome normalizado.</para>
        /// </summary>
        /// <returns>True em caso de sucesso, False caso a etiqueta não exista.</returns>
        public bool Carregar_Por_Nome()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Nome)));
            }

            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Carregar_Nome");

            // The lookup uses the normalized form, so "Danfe OP" finds the stored "danfe_op"; on
            // success Nome is replaced by the stored value.
            oSP.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Normalizar_Nome(Nome), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RetornaDataSet);
            }
            catch (Exception oexErro)
            {
                throw Erros.Traduzir_Erro(oexErro);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is read.
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool bEncontrou = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bEncontrou;
        }

        /// <summary>
        /// Copies the first row of the first table into the properties and marks the object as
        /// loaded. It expects every listed column to exist and reads only one row. The callers
        /// check the row count before calling.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["etiq_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["etiq_nome"].ToString();
            Nome_Ingles = dsQry.Tables[0].Rows[0]["etiq_nome_en"].ToString();
            Nome_Espanhol = dsQry.Tables[0].Rows[0]["etiq_nome_es"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["etiq_descricao"].ToString();
            Descricao_Ingles = dsQry.Tables[0].Rows[0]["etiq_descricao_en"].ToString();
            Descricao_Espanhol = dsQry.Tables[0].Rows[0]["etiq_descricao_es"].ToString();
            // Sistema has a private setter, so the loaded row is the only source of this flag.
            Sistema = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["etiq_sistema"]);
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["etiq_lixeira"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["etiq_data_criacao"].ToString());

            // NULL maps back to Color.Empty, matching how Inserir and Atualizar write an empty
            // colour.
            if (dsQry.Tables[0].Rows[0]["etiq_cor_argb"] == DBNull.Value)
            {
                Cor = Color.Empty;
            }
            else
            {
                Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["etiq_cor_argb"]));
            }

            //Sessão (Lazy Loading)
            mySessao_Criacao = null;
            // Clearing the cached session first makes the next read of Sessao_Criacao load the
            // session for this new ID.
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["etiq_criacao_sessa_id"].ToString();
        }

        /// <summary>
        /// <para>Carrega todas as etiquetas (sistema e do usuário) no idioma informado.</para>
        /// </summary>
        /// <param name="objConexao">Conexão</param>
        /// <param name="sIdioma">"pt", "en" ou "es". Default: "pt".</param>
        /// <param name="bIncluir_Lixeira">Se True, devolve também etiquetas marcadas como lixeira. Default: False.</param>
        /// <returns>DataSet com as etiquetas.</returns>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao, string sIdioma = cntIdioma_Portugues, bool bIncluir_Lixeira = false)
        {
            // Static, so no instance or session is needed; the query runs on the connection the
            // caller passes in.
            CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("_sp_clsEtiqueta_Carregar_Todos");

            oSP.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma, false);
            oSP.Adicionar_Parametro("@incluir_lixeira", SqlDbType.Bit, bIncluir_Lixeira, false);

            objConexao.Carregar_Stored_Procedure(oSP);

            // The DataSet is returned as is, and the caller owns it.
            return oSP.Retorno_DataSet;
        }

        #endregion Métodos
    }
}
