/*
 * Models a label whose name and description exist in Portuguese, English and Spanish, along with a
 * colour, a system flag and a trash flag, and stores it through stored procedures on the
 * connection inherited from ClasseBase. Every name goes through Normalizar_Nome to become a
 * lowercase key made of letters, digits and '_', and Validar_Nome checks that key and enforces
 * that only system labels start with "sys_". Inserir and Atualizar validate all filled names,
 * normalize them and send every field. Carregar and Carregar_Por_Nome copy the first returned row
 * through _Carregar_Campos. The creating session is loaded from its stored ID the first time
 * Sessao_Criacao is read.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace BriveVan.Objetos.Repositorio
{
    public class clsEtiqueta : ClasseBase
    {
        #region [ CONSTANTES: ETIQUETAS DE SISTEMA ]

        // GUIDs fixos das etiquetas de sistema
        public const string cntEtiqueta_Imprimir_OP = "8F3C1A20-5D74-4C9E-B1A6-000000000001";
        public const string cntEtiqueta_Imprimir_PC = "8F3C1A20-5D74-4C9E-B1A6-000000000002";
        public const string cntEtiqueta_DFe_XML = "8F3C1A20-5D74-4C9E-B1A6-000000000003";
        public const string cntEtiqueta_DFe_PDF = "8F3C1A20-5D74-4C9E-B1A6-000000000004";

        // Prefixo obrigatório de etiquetas de sistema
        public const string cntPrefixo_Sistema = "sys_";

        // Separador de palavras
        public const char cntSeparador = '_';

        // Idiomas reconhecidos - formato ISO-639-1
        public const string cntIdioma_Portugues = "pt";
        public const string cntIdioma_Ingles = "en";
        public const string cntIdioma_Espanhol = "es";

        #endregion
        #region [ PROPRIEDADES ]

        /// <summary>
        /// GUID text: Inserir creates it, and Atualizar, Excluir and Carregar require it and pass
        /// it to Guid.Parse outside their try blocks, so a value that is not a GUID raises
        /// FormatException before any procedure runs.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        // Nome em portugues
        public string Nome { get; set; } = string.Empty;

        // Nomes em outros idiomas
        public string Nome_Ingles { get; set; } = string.Empty;
        public string Nome_Espanhol { get; set; } = string.Empty;

        // Descricao em portugues
        public string Descricao { get; set; } = string.Empty;

        // Descricoes nas línguas suportadas
        public string Descricao_Ingles { get; set; } = string.Empty;
        public string Descricao_Espanhol { get; set; } = string.Empty;

        /// <summary>
        /// Color.Empty means "no colour" and is stored as NULL; any other colour is stored as its
        /// ARGB integer.
        /// </summary>
        public Color Cor { get; set; } = Color.Empty;
        /// <summary>
        /// Only _Carregar_Campos sets this, from etiq_sistema, so a label built here and inserted
        /// is validated as a client label and cannot use the "sys_" prefix.
        /// </summary>
        public bool Sistema { get; private set; } = false;
        /// <summary>
        /// Only Atualizar sends this flag, so moving a label to the trash or back is done through
        /// an update; Inserir does not send it.
        /// </summary>
        public bool Lixeira { get; set; } = false;

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Filled from etiq_criacao_sessa_id in _Carregar_Campos; the session object is built from
        /// it only when Sessao_Criacao is read.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only once per ID, since the cached object is returned afterwards;
                // _Carregar_Campos clears the cache so a newly loaded row gets its own session.
                if (mySessao_Criacao == null && !Sessao_Criacao_ID.IsNullOrWhiteSpace())
                {
                    // With the label's connection open, the session shares it; otherwise the
                    // session gets its own connection from the connection string and closes it
                    // after loading, so reading this property leaves no extra connection open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
        }
        #endregion

        #region [ CONSTRUTORES ]

        /// <summary>
        /// All three constructors hand the session and, when given, a connection string or an
        /// existing connection to ClasseBase, which provides myConexao, mySessao and myUsuario.
        /// </summary>
        public clsEtiqueta(clsSessao objSessao) : base(objSessao) { }
        public clsEtiqueta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEtiqueta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region [ METODOS ]

        private void Salvar()
        {
        }

        /// <summary>
        /// Monta o nome técnico a partir do que o usuário digitou - tira os espaços e o '#' do começo, remove acentos,
        /// troca espaço, hífen e ponto por separador e normaliza tudo para minúsculo
        /// Strings vazias e brancas voltam como vazio, a validação fica em Validar_Nome
        /// </summary>
        public static string Normalizar_Nome(string sNome)
        {
            // Nome nulo ou em branco volta vazio
            if (string.IsNullOrWhiteSpace(sNome)) return string.Empty;

            // Remove espaços nas pontas e o '#' inicial, ex: " # Etiqueta_Teste " vira "etiqueta_teste"
            string sNormalizado = sNome.Trim().TrimStart('#').Trim().ToLower();

            // Remocao de acentos via decomposicao Unicode NFD
            sNormalizado = _Remover_Acentos(sNormalizado);

            // Espaços, hífens e pontos viram separador de palavras
            sNormalizado = sNormalizado.Replace(' ', cntSeparador).Replace('-', cntSeparador).Replace('.', cntSeparador);

            // Colapsa sequencias de separador em uma unica ocorrencia
            while (sNormalizado.Contains(string.Concat(cntSeparador, cntSeparador)))
            {
                // One pass of Replace does not always finish the job, so the loop repeats: "a - b"
                // becomes "a___b" after the replacements, then "a__b" on the first pass and "a_b"
                // on the second.
                sNormalizado = sNormalizado.Replace(string.Concat(cntSeparador, cntSeparador), cntSeparador.ToString());
            }

            // Remove o separador excedente no comeco e/ou no fim
            return sNormalizado.Trim(cntSeparador);
        }

        /// <summary>
        /// Valida a chave técnica antes de gravar - etiqueta de cliente não pode começar com sys_
        /// e etiqueta de sistema precisa começar com sys_
        /// Retorna string vazia quando válido, ou a mensagem de erro para o usuário corrigir.
        /// </summary>
        public static string Validar_Nome(string sNome, bool bSistema)
        {
            // Validation runs on the normalized key, the same value that Inserir and Atualizar
            // store, so " Impressão OP" is checked as "impressao_op" and passes.
            string sNormalizado = Normalizar_Nome(sNome);

            if (string.IsNullOrWhiteSpace(sNormalizado))
            {
                return "O nome da etiqueta não pode ficar vazio.";
            }

            // O que sobrar da normalizacao precisa ser so letras minusculas, numeros e separador
            foreach (char cCaractere in sNormalizado)
            {
                // Only ASCII is accepted, and accented letters have already lost their marks ('ç'
                // becomes 'c'). Letters with no decomposition, such as 'ø', are rejected here.
                if (cCaractere >= 'a' && cCaractere <= 'z') continue;
                if (cCaractere >= '0' && cCaractere <= '9') continue;
                if (cCaractere == cntSeparador) continue;

                // Returns at the first bad character, so the message names only one of them.
                return $"O caractere \"{cCaractere}\" não pode ser usado em etiqueta. Use apenas letras, números e \"{cntSeparador}\" para separar palavras.";
            }

            // The key is already lowercase, so "SYS Teste" also counts, because it becomes
            // "sys_teste".
            bool bComeca_Sys = sNormalizado.StartsWith(cntPrefixo_Sistema, StringComparison.Ordinal);

            // Etiqueta de cliente nunca pode nascer com prefixo reservado do sistema
            if (!bSistema && bComeca_Sys)
            {
                return string.Concat("O prefixo \"", cntPrefixo_Sistema, "\" é reservado às etiquetas de sistema. Para resolver, escolha um nome que não comece com \"", cntPrefixo_Sistema, "\".");
            }

            // Etiqueta de sistema precisa manter o prefixo
            if (bSistema && !bComeca_Sys)
            {
                return string.Concat("Nome de etiqueta de sistema começa sempre com \"", cntPrefixo_Sistema, "\". Para resolver, mantenha o prefixo também na tradução.");
            }

            // An empty string means the name is valid; callers treat any non-blank result as an
            // error message.
            return string.Empty;
        }

        /// <summary>
        /// Valida o nome base e, quando preenchidos, os nomes em inglês e espanhol.
        /// </summary>
        private void _Validar_Nomes()
        {
            // Nome is always checked, and the translations only when filled. All of them use the
            // same Sistema flag, so a system label needs "sys_" in every language. The first
            // failure is thrown as a translated ParametroInvalido_Exception.
            string sMensagem = Validar_Nome(Nome, Sistema);
            if (!string.IsNullOrWhiteSpace(sMensagem))
            {
                throw new ParametroInvalido_Exception(sMensagem).Traduzir_Erro();
            }

            // Os outros idiomas respeitam a mesma regra do nome base
            if (!Nome_Ingles.IsNullOrWhiteSpace())
            {
                sMensagem = Validar_Nome(Nome_Ingles, Sistema);
                if (!string.IsNullOrWhiteSpace(sMensagem)) throw new ParametroInvalido_Exception(sMensagem).Traduzir_Erro();
            }
            if (!Nome_Espanhol.IsNullOrWhiteSpace())
            {
                sMensagem = Validar_Nome(Nome_Espanhol, Sistema);
                if (!string.IsNullOrWhiteSpace(sMensagem)) throw new ParametroInvalido_Exception(sMensagem).Traduzir_Erro();
            }
        }

        /// <summary>
        /// NFD splits "ã" into "a" plus a combining tilde. Dropping the NonSpacingMark characters
        /// keeps the base letter, and NFC then recomposes whatever is left.
        /// </summary>
        private static string _Remover_Acentos(string sTexto)
        {
            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oResultado = new StringBuilder(sDecomposto.Length);

            foreach (char cCaractere in sDecomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    oResultado.Append(cCaractere);
            }

            return oResultado.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Devolve o nome no idioma pedido (pt/en/es) - se a tradução daquele idioma veio em branco, cai pra base em português
        /// </summary>
        public string Pegar_Nome(string sIdioma)
        {
            // The comparison is exact and case-sensitive, so "pt", "EN", null or any unknown code
            // falls through to Nome.
            if (sIdioma == cntIdioma_Ingles && !Nome_Ingles.IsNullOrWhiteSpace()) return Nome_Ingles;
            if (sIdioma == cntIdioma_Espanhol && !Nome_Espanhol.IsNullOrWhiteSpace()) return Nome_Espanhol;

            return Nome;
        }

        /// <summary>
        /// Mesmo raciocinio para a descricao da etiqueta
        /// </summary>
        public string Pegar_Descricao(string sIdioma)
        {
            // Uses the same fallback as Pegar_Nome: an unknown code or a blank translation returns
            // the Portuguese description.
            if (sIdioma == cntIdioma_Ingles && !Descricao_Ingles.IsNullOrWhiteSpace()) return Descricao_Ingles;
            if (sIdioma == cntIdioma_Espanhol && !Descricao_Espanhol.IsNullOrWhiteSpace()) return Descricao_Espanhol;

            return Descricao;
        }

        public void Inserir()
        {
            // A blank name is reported as a missing field here, before _Validar_Nomes would report
            // it as an invalid parameter.
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw new CampoNaoPreenchido_Exception(nameof(Nome)).Traduzir_Erro();
            }

            // Validation runs before the ID is generated, so a rejected name leaves ID and Nome
            // untouched.
            _Validar_Nomes();

            // Every call assigns a fresh GUID and replaces any ID already held.
            ID = Guid.NewGuid().ToString();
            // Only Nome is overwritten with its normalized key. The translations are normalized
            // only as parameters, so their properties keep the text as typed.
            Nome = Normalizar_Nome(Nome);

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Inserir");

            oSp.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            oSp.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Nome);
            oSp.Adicionar_Parametro("@etiq_nome_en", SqlDbType.VarChar, Normalizar_Nome(Nome_Ingles));
            oSp.Adicionar_Parametro("@etiq_nome_es", SqlDbType.VarChar, Normalizar_Nome(Nome_Espanhol));
            oSp.Adicionar_Parametro("@etiq_descricao", SqlDbType.VarChar, Descricao);
            oSp.Adicionar_Parametro("@etiq_descricao_en", SqlDbType.VarChar, Descricao_Ingles);
            oSp.Adicionar_Parametro("@etiq_descricao_es", SqlDbType.VarChar, Descricao_Espanhol);

            // ToArgb packs alpha, red, green and blue into a signed int; opaque red, 0xFFFF0000,
            // is sent as -65536.
            if (Cor.IsEmpty) oSp.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, DBNull.Value);
            else oSp.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, Cor.ToArgb());

            // Sessão de criação
            if (mySessao != null && !mySessao.ID.IsNullOrWhiteSpace())
                oSp.Adicionar_Parametro("@etiq_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            else
                oSp.Adicionar_Parametro("@etiq_criacao_sessa_id", SqlDbType.Int, DBNull.Value);

            // myCarregado becomes true only after the procedure succeeds, and any failure is
            // rethrown through Traduzir_Erro.
            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }
        }

        public void Atualizar()
        {
            // Both the ID and the name are required. Names are validated and normalized exactly as
            // in Inserir, but the creating session is not sent.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw new CampoNaoPreenchido_Exception(nameof(ID)).Traduzir_Erro();
            }

            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw new CampoNaoPreenchido_Exception(nameof(Nome)).Traduzir_Erro();
            }

            _Validar_Nomes();

            Nome = Normalizar_Nome(Nome);

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Salvar_Atualizar");

            oSp.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            oSp.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Nome);
            oSp.Adicionar_Parametro("@etiq_nome_en", SqlDbType.VarChar, Normalizar_Nome(Nome_Ingles));
            oSp.Adicionar_Parametro("@etiq_nome_es", SqlDbType.VarChar, Normalizar_Nome(Nome_Espanhol));

            oSp.Adicionar_Parametro("@etiq_descricao", SqlDbType.VarChar, Descricao);
            oSp.Adicionar_Parametro("@etiq_descricao_en", SqlDbType.VarChar, Descricao_Ingles);
            oSp.Adicionar_Parametro("@etiq_descricao_es", SqlDbType.VarChar, Descricao_Espanhol);

            // The trash flag is sent only by this method.
            oSp.Adicionar_Parametro("@etiq_lixeira", SqlDbType.Bit, Lixeira);

            if (Cor.IsEmpty) oSp.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, DBNull.Value);
            else oSp.Adicionar_Parametro("@etiq_cor_argb", SqlDbType.Int, Cor.ToArgb());

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }
        }

        /// <summary>
        /// Executa a exclusão pela procedure e devolve o valor de retorno @excluida
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw new CampoNaoPreenchido_Exception(nameof(ID)).Traduzir_Erro();
            }

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Excluir");
            // The return parameter is registered before the procedure runs so that Retorno_Valor
            // can be read afterwards.
            oSp.Adicionar_Parametro_Retorno("@excluida", SqlDbType.Bit);
            oSp.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);

                // The procedure's @excluida return value decides the result, so false means the
                // procedure reported that it did not delete the label, not that an error occurred.
                return Convert.ToBoolean(oSp.Retorno_Valor);
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw new CampoNaoPreenchido_Exception(nameof(ID)).Traduzir_Erro();
            }

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Carregar_ID");
            oSp.Adicionar_Parametro("@etiq_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                // Rows are requested as a DataSet, and table 0 holds the label row.
                myConexao.Carregar_Stored_Procedure(oSp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            // When no row matches, the fields keep their previous values and the method returns
            // false.
            bool bCarregar = oSp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released here, once the fields have been copied into properties.
            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return bCarregar;
        }

        public bool Carregar_Por_Nome()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                throw new CampoNaoPreenchido_Exception(nameof(Nome)).Traduzir_Erro();
            }

            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Carregar_Nome");
            // Searches by the normalized key, so " #Etiqueta Teste" finds "etiqueta_teste"; Nome
            // itself is replaced by the stored value only when a row is found.
            oSp.Adicionar_Parametro("@etiq_nome", SqlDbType.VarChar, Normalizar_Nome(Nome));

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception Ex)
            {
                throw Ex.Traduzir_Erro();
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            bool bCarregar = oSp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return bCarregar;
        }

        /// <summary>
        /// Reads only the first row; text columns go through ToString, so a NULL column becomes an
        /// empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["etiq_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["etiq_nome"].ToString();

            Nome_Ingles = dsQry.Tables[0].Rows[0]["etiq_nome_en"].ToString();
            Nome_Espanhol = dsQry.Tables[0].Rows[0]["etiq_nome_es"].ToString();

            Descricao = dsQry.Tables[0].Rows[0]["etiq_descricao"].ToString();
            Descricao_Ingles = dsQry.Tables[0].Rows[0]["etiq_descricao_en"].ToString();
            Descricao_Espanhol = dsQry.Tables[0].Rows[0]["etiq_descricao_es"].ToString();

            Sistema = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["etiq_sistema"]);
            Lixeira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["etiq_lixeira"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["etiq_data_criacao"].ToString());

            // NULL maps back to Color.Empty, mirroring what Inserir and Atualizar send for an
            // empty colour.
            if (dsQry.Tables[0].Rows[0]["etiq_cor_argb"] == DBNull.Value) Cor = Color.Empty;
            else Cor = Color.FromArgb(Convert.ToInt32(dsQry.Tables[0].Rows[0]["etiq_cor_argb"]));

            // The cached session is cleared before the new ID is set, so the next read of
            // Sessao_Criacao loads the session for this row.
            mySessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["etiq_criacao_sessa_id"].ToString();
        }

        /// <summary>
        /// Devolve todas as etiquetas no idioma pedido, opcionalmente incluindo as que estão na lixeira
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, string sIdioma = cntIdioma_Portugues, bool bIncluir_Lixeira = false)
        {
            // Static: the caller supplies the connection. The language defaults to "pt" and
            // trashed labels are left out unless requested. The returned DataSet is not disposed
            // here, so the caller owns it.
            Stored_Procedure oSp = new Stored_Procedure("_sp_clsEtiqueta_Carregar_Todos");
            oSp.Adicionar_Parametro("@idioma", SqlDbType.VarChar, sIdioma);
            oSp.Adicionar_Parametro("@incluir_lixeira", SqlDbType.Bit, bIncluir_Lixeira);

            objConexao.Carregar_Stored_Procedure(oSp);

            return oSp.Retorno_DataSet;
        }
        #endregion
    }
}
