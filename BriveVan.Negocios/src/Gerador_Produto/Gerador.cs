using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan.Global;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan.Negocios.Gerador_Produto
{
    public partial class Gerador : ClasseBaseNegocios
    {
        #region Variáveis

        private clsGerador_Produto myGerador_Produto;
        private List<Gerador_Atributo> myAtributos;
        private List<clsPreenchimento> myPreenchimento;

        /// <summary>
        /// Limite de caracteres da descrição do produto (coluna prod_desc da tabela Product).
        /// </summary>
        private const int cntTamanho_Descricao = 240;

        /// <summary>
        /// Limite de caracteres do código do produto (coluna prod_bar__code da tabela Product).
        /// </summary>
        private const int cntTamanho_Codigo = 60;

        #endregion
        #region Propriedades

        /// <summary>
        /// O gerador de produto carregado.
        /// </summary>
        public clsGerador_Produto Gerador_Produto
        {
            get { return myGerador_Produto; }
        }

        /// <summary>
        /// Atributos que compõem este gerador de produto.
        /// </summary>
        public List<Gerador_Atributo> Atributos
        {
            get { return myAtributos; }
        }
        /// <summary>
        /// Os preenchimentos que foram feitos na árvore de formação dos produtos.
        /// Cada preenchimento representa um valor que foi escolhido ou digitado pelo usuário em algum atributo.
        /// </summary>
        public List<clsPreenchimento> Preenchimento
        {
            get { return myPreenchimento; }
        }
        /// <summary>
        /// O texto que o usuário digitou no atributo informado.
        /// Retorna vazio caso não exista texto digitado para o atributo.
        /// </summary>
        public string Texto_Digitado(int iGratr_id)
        {
            String sTexto;
            if (!myTextos_Digitados.TryGetValue(iGratr_id, out sTexto))
            {
                return string.Empty;
            }
            return sTexto;
        }
        /// <summary>
        /// O atributo que está sendo preenchido no momento.
        /// Retorna nulo caso todos os atributos já estejam preenchidos.
        /// </summary>
        public Gerador_Atributo Atributo_Atual
        {
            get
            {
                // Fills follow attribute order, so the number of fills is the index of the next
                // attribute to fill.
                if (myPreenchimento.Count < myAtributos.Count)
                {
                    return Atributos[myPreenchimento.Count];
                }
                return null;
            }
        }
        /// <summary>
        /// Indica se todos os atributos deste gerador foram preenchidos.
        /// </summary>
        public bool Todos_Atributos_Preenchidos
        {
            get
            {
                return myPreenchimento.Count == myAtributos.Count;
            }
        }
        /// <summary>
        /// TAG Final do produto apurado.
        /// Fique em atenção que os atributos comerciais, que informam para quem o produto
        /// está sendo vendido, não fazem parte do código do produto, por isso são
        /// desconsiderados na formação desta TAG de mapeamento do produto.
        /// </summary>
        public string TAG_Final
        {
            get
            {
                StringBuilder sTag = new StringBuilder();
                // The TAG starts with the generator ID, then one part per technical fill. A text
                // attribute adds an empty part, as in "57.3..1250".
                sTag.Append(myGerador_Produto.ID);
                foreach (clsPreenchimento item in myPreenchimento)
                {
                    if (item.Atributo.Eh_Comercial == false)
                    {
                        sTag.Append("." + item.TAG);
                    }
                }
                return sTag.ToString();
            }
        }
        /// <summary>
        /// Armazena os textos digitados, ou seja, os atributos que possuem o valor do tipo Texto.
        /// A Chave é o ID do atributo.
        /// O valor é o texto em si.
        /// </summary>
        private Dictionary<int, string> myTextos_Digitados = new Dictionary<int, string>();
        /// <summary>
        /// Starts as an empty result with Apurado false until Apurar runs.
        /// </summary>
        public clsApuracao Apuracao { get; private set; } = new clsApuracao(apurado: false);
        #endregion
        public Gerador(String sID_Sessao, String sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Pega os geradores de produto cadastrados no sistema.
        /// </summary>
        /// <param name="dtGeradores">
        /// Irá conter os geradores de produto cadastrados no sistema caso o método retorne nulo.
        /// </param>
        /// <param name="bIncluir_Inativos">
        /// Indica se os geradores inativos também devem ser retornados.
        /// O padrão é falso, pois o uso normal do assistente só vê gerador ativo.
        /// Gerador inativo aparece com "(INATIVO, só modo teste)" no nome.
        /// </param>
        public Exception Pegar_Geradores(out DataTable dtGeradores, bool bIncluir_Inativos = false)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                StringBuilder sb_Sql = new StringBuilder();
                if (bIncluir_Inativos)
                {
                    // Active generators come first, then inactive ones, each group ordered by
                    // gerad_ordem.
                    sb_Sql.AppendLine("SELECT * FROM Gerador_Produto ORDER BY CASE WHEN gerad_data_inativacao IS NULL THEN 0 ELSE 1 END, gerad_ordem");
                }
                else
                {
                    sb_Sql.AppendLine("SELECT * FROM Gerador_Produto WHERE gerad_data_inativacao IS NULL ORDER BY gerad_ordem");
                }
                dtGeradores = objConexao.Carregar_DataSet(sb_Sql.ToString()).Tables[0];
                if (bIncluir_Inativos)
                {
                    foreach (DataRow drLinha in dtGeradores.Rows)
                    {
                        if (drLinha["gerad_data_inativacao"] != DBNull.Value)
                        {
                            // The suffix changes only this in-memory table, not the database.
                            drLinha["gerad_nome"] = Convert.ToString(drLinha["gerad_nome"]).Trim() + " (INATIVO, só modo teste)";
                        }
                    }
                    // Marks the renamed rows as unchanged, so the table does not report them as
                    // pending edits.
                    dtGeradores.AcceptChanges();
                }

                return null;
            }
            catch
            {
                dtGeradores = null;
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        public Exception Carregar(int iGerad_ID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                myGerador_Produto = new clsGerador_Produto(mySessao, objConexao);
                myGerador_Produto.ID = iGerad_ID;
                myGerador_Produto.Carregar();

                myAtributos = new List<Gerador_Atributo>();
                Stored_Procedure obj_SP = new Stored_Procedure("sp_Negocios_Gerador_Carregar_Atributos");
                obj_SP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, iGerad_ID);
                objConexao.Carregar_Stored_Procedure(obj_SP);
                foreach (DataRow drLinha in obj_SP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsGerador_Produto_Atributo obj_Gerador_Produto_Atributo = new clsGerador_Produto_Atributo(mySessao, objConexao);
                    obj_Gerador_Produto_Atributo.ID = Convert.ToInt32(drLinha["gratr_id"]);
                    obj_Gerador_Produto_Atributo.Carregar();
                    // Only the property getter runs, and its value is discarded. It is read here
                    // while objConexao is still open.
                    _ = obj_Gerador_Produto_Atributo.Gerador_Produto;
                    Gerador_Atributo objAtributo = new Gerador_Atributo(obj_Gerador_Produto_Atributo, mySessao.ID, myString_Conexao);
                    myAtributos.Add(objAtributo);
                }

                // Technical attributes are moved ahead of commercial ones, and each group keeps
                // the order from the procedure. Atributo_Atual, TAG_Final and Aplicar_TAG index
                // attributes by position and take the TAG parts as the first attributes, so this
                // order must hold.
                myAtributos = myAtributos.Where(x => x.Item.Eh_Comercial == false)
                    .Concat(myAtributos.Where(x => x.Item.Eh_Comercial))
                    .ToList();

                // Loading a generator clears typed texts and fills, so nothing carries over from
                // the generator loaded before.
                myTextos_Digitados.Clear();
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
                {
                    objConexao.Fechar();
                }
                // Detaches the closed connection from the loaded generator.
                myGerador_Produto.Conexao = null;
            }
        }
        /// <summary>
        /// Preenche um valor de atributo no seu gerador de produto.
        /// O usuário pode escolher ou digitar os valores que precisa com este método.
        /// </summary>
        /// <param name="preenchimento">Um preenchimento de valor de atributo a realizar.</param>
        public Exception Preencher(clsPreenchimento preenchimento)
        {
            myPreenchimento.Add(preenchimento);

            // Typed texts are kept by attribute ID so Texto_Digitado can return them. A later fill
            // of the same attribute overwrites the text.
            if (preenchimento.Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto && preenchimento.Valor_Atributo != null)
            {
                myTextos_Digitados[preenchimento.Atributo.ID] = preenchimento.Valor_Atributo.Valor_Literal;
            }

            if (Todos_Atributos_Preenchidos == false)
            {
                // The next attribute's options depend on all fills made so far.
                Atributo_Atual.Carregar_Valores(myPreenchimento);

                Gerador_Atributo objAtributo = Atributo_Atual;
                // A step with exactly one option is filled by a recursive call. This can chain
                // through several steps, and stops at a step with no options or several options,
                // or when every attribute is filled.
                if (objAtributo.Valores.Count == 1)
                {
                    clsPreenchimento obj_Preenchimento = new clsPreenchimento();
                    obj_Preenchimento.Atributo = objAtributo.Item;
                    if (objAtributo.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(null);
                        // A numeric step takes the forced number of its single option instead of
                        // loading a stored option row.
                        objGerador_Produto_Atributo_Valor.Valor_Numerico = objAtributo.Valores[0].Valor_Numerico_Forcado;
                        obj_Preenchimento.Valor_Atributo = objGerador_Produto_Atributo_Valor;
                    }
                    else
                    {
                        ConexaoSqlClient objConexao = null;
                        try
                        {
                            objConexao = new ConexaoSqlClient(myString_Conexao);

                            clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(mySessao, objConexao);
                            objGerador_Produto_Atributo_Valor.ID = objAtributo.Valores[0].GridCol_Gratv_ID.ToString();
                            objGerador_Produto_Atributo_Valor.Carregar();
                            obj_Preenchimento.Valor_Atributo = objGerador_Produto_Atributo_Valor;
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                            {
                                objConexao.Fechar();
                            }
                        }
                    }
                    Preencher(obj_Preenchimento);
                }
            }
            return null;
        }
        /// <summary>
        /// Aplica uma TAG em cima do gerador atual, preenchendo cada atributo, na ordem, com a opção que a TAG traz.
        /// É o mesmo "preencher" que a tela faz, mas a partir de uma TAG em vez de cliques.
        /// Vai até onde todos os atributos forem preenchidos, igual a tela, que abre as etapas comerciais em sequência.
        /// Se parar antes no meio da TAG, diz o motivo sem preencher o resto, porque a escolha seguinte mudaria o que as restrições permitem.
        /// </summary>
        /// <param name="sTAG">A TAG a aplicar, por exemplo: 57.1.1.0.130.1.1.52100000.10.150.41.44.0.0</param>
        public clsAplicacao_TAG Aplicar_TAG(string sTAG)
        {
            clsAplicacao_TAG objAplicacao = new clsAplicacao_TAG();

            // O sufixo "-N" é a geração n de uma TAG sob projeto e não faz parte do código em si,
            // então é descartado: a TAG aplica como se fosse a primeira geração.
            sTAG = Regex.Replace((sTAG ?? string.Empty).Trim(), @"-\d+$", string.Empty);

            string[] sPartes = sTAG.Split('.');
            // An empty or blank TAG splits into a single empty part, which is caught here.
            if (sPartes.Length == 0 || sPartes[0].Trim() == string.Empty)
            {
                objAplicacao.Motivo_Parada = "A TAG está vazia.";
                return objAplicacao;
            }
            // Empty parts, as in "57..3", are rejected together with any part holding a character
            // that is not a digit.
            if (sPartes.Any(parte => parte.Trim() == string.Empty || !parte.Trim().All(char.IsDigit)))
            {
                objAplicacao.Motivo_Parada = "A TAG \"" + sTAG.Trim() + "\" não é válida: cada parte, separada por ponto, deve ter só números.";
                return objAplicacao;
            }
            // The part is compared as text with the generator ID, so it must be written without
            // leading zeros.
            if (sPartes[0].Trim() != Convert.ToString(myGerador_Produto.ID))
            {
                objAplicacao.Motivo_Parada = string.Format("A TAG é do gerador {0}, e este assistente está no gerador {1} ({2}).", sPartes[0].Trim(), myGerador_Produto.ID, myGerador_Produto.Nome);
                return objAplicacao;
            }

            // Applying starts over: earlier fills are dropped, and every step is filled again from
            // the TAG.
            myPreenchimento.Clear();
            if (myAtributos.Count > 0)
            {
                // Preencher loads options only for the step after the one it fills, so the first
                // step's options are loaded here from an empty fill list.
                myAtributos[0].Carregar_Valores(myPreenchimento);
            }

            // Only technical attributes count, since the TAG carries no commercial parts. This
            // relies on Carregar putting them first.
            int iQtd_Atributos = myAtributos.Count(x => x.Item.Eh_Comercial == false);
            for (int i = 1; i < sPartes.Length; i++)
            {
                int iAtributo = i - 1;
                string sParte = sPartes[i].Trim();
                // Parts beyond the technical attributes stop the application. The steps filled so
                // far stay filled.
                if (iAtributo >= iQtd_Atributos)
                {
                    objAplicacao.Motivo_Parada = string.Format("A TAG tem {0} etapas, e este gerador tem {1}. As etapas a mais foram ignoradas.", sPartes.Length - 1, iQtd_Atributos);
                    return objAplicacao;
                }

                Gerador_Atributo obj_Atributo = myAtributos[iAtributo];
                string sEtapa = "etapa " + (iAtributo + 1) + " (" + obj_Atributo.Item.Nome.Trim() + ")";

                // Preencher fills a single-option step by itself, so this step may already be
                // filled. It is compared rather than filled again, and zeros or spaces do not
                // count ("07" equals "7").
                if (myPreenchimento.Count > iAtributo)
                {
                    // a tela já preenche sozinha uma etapa que só tem uma opção, igual aqui: basta conferir se dá no mesmo
                    if (Normalizar_Parte_TAG(myPreenchimento[iAtributo].TAG) != Normalizar_Parte_TAG(sParte))
                    {
                        objAplicacao.Motivo_Parada = "Parou na " + sEtapa + ": com as escolhas anteriores só existe o valor " + myPreenchimento[iAtributo].Valor_Literal + ", e a TAG traz outro.";
                        return objAplicacao;
                    }
                    continue;
                }

                clsPreenchimento obj_Preenchimento = new clsPreenchimento();
                obj_Preenchimento.Atributo = obj_Atributo.Item;
                if (obj_Atributo.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                {
                    // a parte da TAG de atributo numérico é o número sem a vírgula decimal (o método TAG do preenchimento faz o contrário), e as casas são da configuração do atributo
                    int iDecimais = Math.Max(0, obj_Atributo.Item.Precisao_Decimais);
                    // This reverses clsPreenchimento.TAG: the digits are read as a whole number
                    // and then shifted by the attribute's decimal places. "1250" with 2 places
                    // gives 12.50.
                    decimal decValor = decimal.Parse(sParte, CultureInfo.InvariantCulture);
                    // Dividing a decimal by 10 is exact, so no rounding happens here.
                    for (int d = 0; d < iDecimais; d++)
                    {
                        decValor /= 10;
                    }
                    List<clsInterceptacao_Fluxo_Eventos> oErros;
                    Exception oEx = obj_Atributo.Validar_Valor_Numerico(decValor, myPreenchimento, out oErros);
                    if (oEx != null)
                    {
                        objAplicacao.Motivo_Parada = "Parou na " + sEtapa + ": " + oEx.Message;
                        return objAplicacao;
                    }
                    // Warnings are kept and applying goes on. The first restriction of any other
                    // type stops it.
                    foreach (clsInterceptacao_Fluxo_Eventos oErro in oErros)
                    {
                        if (oErro.Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Exibir_Alerta)
                        {
                            objAplicacao.Alertas.Add(sEtapa + ": " + oErro.Descricao);
                            continue;
                        }
                        // A directive or a release-type restriction means the user may ask for
                        // release. That is only possible by entering the value on the screen,
                        // which the message says.
                        bool bTem_Diretiva = !oErro.Diretiva_Associada.IsNullOrWhiteSpace() || oErro.Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Aguardando_Autorizacao;
                        objAplicacao.Motivo_Parada = "Parou na " + sEtapa + ", valor " + decValor.ToString("N" + iDecimais) + ": " + oErro.Descricao + (bTem_Diretiva ? " Informe o valor nesta etapa para pedir a liberação." : string.Empty);
                        return objAplicacao;
                    }
                    clsGerador_Produto_Atributo_Valor obj_Valor = new clsGerador_Produto_Atributo_Valor(null);
                    // The value already has no more than iDecimais places. Rounding keeps it at
                    // that scale before it is stored.
                    obj_Valor.Valor_Numerico = Math.Round(decValor, iDecimais, MidpointRounding.AwayFromZero);
                    obj_Preenchimento.Valor_Atributo = obj_Valor;
                }
                else
                {
                    // nos demais tipos a parte da TAG é a chave da opção (gratv_tag)
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        objConexao = new ConexaoSqlClient(myString_Conexao);

                        int iGratv_tag = Convert.ToInt32(sParte);
                        // The part was parsed to int first, so leading zeros do not matter: "007"
                        // looks up gratv_tag '7'.
                        DataTable oOpcoes = objConexao.Carregar_DataSet("SELECT gratv_id FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = " + obj_Atributo.Item.ID + " AND gratv_tag = '" + iGratv_tag + "'").Tables[0];
                        if (oOpcoes.Rows.Count == 0)
                        {
                            objAplicacao.Motivo_Parada = string.Format("Parou na {0}: a opção {1} não existe neste atributo.", sEtapa, iGratv_tag);
                            return objAplicacao;
                        }
                        // Only options left in Valores by Carregar_Valores, given the earlier
                        // fills, are allowed. With no list, nothing is allowed.
                        List<int> oValidos = obj_Atributo.Valores == null ? new List<int>() : obj_Atributo.Valores.Select(x => x.GridCol_Gratv_ID).ToList();
                        List<int> oEncontrados = new List<int>();
                        foreach (DataRow drLinha in oOpcoes.Rows)
                        {
                            if (oValidos.Contains(Convert.ToInt32(drLinha["gratv_id"])))
                            {
                                oEncontrados.Add(Convert.ToInt32(drLinha["gratv_id"]));
                            }
                        }
                        if (oEncontrados.Count == 0)
                        {
                            // The attribute's own reason for having no values is preferred over
                            // the generic message.
                            objAplicacao.Motivo_Parada = !obj_Atributo.Motivo_Sem_Valores.IsNullOrWhiteSpace()
                                ? "Parou na " + sEtapa + ": " + obj_Atributo.Motivo_Sem_Valores
                                : string.Format("Parou na {0}: a opção {1} está inativa ou não é permitida com as escolhas anteriores.", sEtapa, iGratv_tag);
                            return objAplicacao;
                        }
                        // Two allowed options with the same gratv_tag cannot be told apart by the
                        // TAG, so neither is chosen.
                        if (oEncontrados.Count > 1)
                        {
                            objAplicacao.Motivo_Parada = string.Format("Parou na {0}: a opção {1} está repetida no cadastro do atributo. Escolha o valor pela tela.", sEtapa, iGratv_tag);
                            return objAplicacao;
                        }

                        clsGerador_Produto_Atributo_Valor objGerador_Produto_Atributo_Valor = new clsGerador_Produto_Atributo_Valor(mySessao, objConexao);
                        objGerador_Produto_Atributo_Valor.ID = Convert.ToString(oEncontrados[0]);
                        objGerador_Produto_Atributo_Valor.Carregar();
                        obj_Preenchimento.Valor_Atributo = objGerador_Produto_Atributo_Valor;
                    }
                    finally
                    {
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
                // Preencher may also fill the following single-option steps. The next iterations
                // then only compare them.
                Preencher(obj_Preenchimento);
            }

            // Atributo_Atual is not null here, because not all attributes are filled.
            if (!Todos_Atributos_Preenchidos && Atributo_Atual.Item.Eh_Comercial)
            {
                // é o caso normal de uma TAG: ela traz só as escolhas técnicas, e as etapas comerciais ficam para o usuário
                objAplicacao.Motivo_Parada = "A TAG foi aplicada inteira. Faltam as etapas comerciais, que não fazem parte da TAG: "
                    + string.Join(", ", myAtributos.Skip(myPreenchimento.Count).Select(x => x.Item.Nome.Trim())) + ".";
            }

            return objAplicacao;
        }

        /// <summary>
        /// Uniformiza uma parte da TAG para comparar se duas escolhas são a mesma: zeros à esquerda e espaços não mudam o resultado.
        /// </summary>
        private static string Normalizar_Parte_TAG(string sParte)
        {
            // "007" gives "7". "000", "" and null all give "0", so any zero part matches a zero
            // TAG part.
            string sNormalizado = (sParte ?? string.Empty).Trim().TrimStart('0');
            return sNormalizado == string.Empty ? "0" : sNormalizado;
        }
        public Exception Apurar()
        {
            SQLEdit objSQLEdit = new SQLEdit();
            // A new result replaces the previous one even when a check below returns early.
            // Apurado is true from this point on.
            Apuracao = new clsApuracao(apurado: true);

            if (myGerador_Produto.Modo_Produto != clsGerador_Produto.eModo_Produto.Sob_Projeto)
            {
                // Commercial attributes are only allowed in Sob Projeto mode.
                if (myPreenchimento.Any(x => x.Atributo.Eh_Comercial))
                {
                    return new MensagemInformativa_Exception(
                        "Este gerador tem atributos comerciais (etapas de texto, serviços ou dados da venda) e está no modo Produto Padrão. " +
                        "Atributo comercial só vale no modo Sob Projeto. Ajuste o modo no cadastro do gerador.");
                }
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // limpa os registros de interceptação desta sessão antes de qualquer registro da nova apuração
                Stored_Procedure obj_SP = new Stored_Procedure("sp_Negocios_Gerador_Resetar_Interceptacao_Fluxo");
                obj_SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                objConexao.Executar_Stored_Procedure(obj_SP);

                // The generator's formulas are the defaults. In the loop, any filled value with a
                // non-blank formula replaces them, so the last such value in fill order wins.
                Apuracao.Formula_Codigo = myGerador_Produto.Formula_Codigo;
                Apuracao.Formula_Descricao = myGerador_Produto.Formula_Descricao;
                // digestão de cada atributo já preenchido, na ordem em que o usuário escolheu
                for (int i = 0; i < myPreenchimento.Count; i++)
                {
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto_Atributos_Valores", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("ifgpav_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("ifgpav_gratr_id", myPreenchimento[i].Atributo.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("ifgpav_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit.Fd("ifgpav_tipo_valor", (int)myPreenchimento[i].Atributo.Tipo_Valor, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    if (myPreenchimento[i].Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        objSQLEdit.Fd("ifgpav_valor_numerico", myPreenchimento[i].Valor_Atributo.Valor_Numerico, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgpav_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else if (myPreenchimento[i].Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                    {
                        objSQLEdit.Fd("ifgpav_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        objSQLEdit.Fd("ifgpav_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        objSQLEdit.Fd("ifgpav_valor_texto", myPreenchimento[i].Valor_Atributo.Valor_Literal, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    }
                    else
                    {
                        objSQLEdit.Fd("ifgpav_gratv_id", myPreenchimento[i].Valor_Atributo.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgpav_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);

                    if (!myPreenchimento[i].Valor_Atributo.Formula_Codigo.IsNullOrWhiteSpace())
                    {
                        Apuracao.Formula_Codigo = myPreenchimento[i].Valor_Atributo.Formula_Codigo;
                    }
                    if (!myPreenchimento[i].Valor_Atributo.Formula_Descricao.IsNullOrWhiteSpace())
                    {
                        Apuracao.Formula_Descricao = myPreenchimento[i].Valor_Atributo.Formula_Descricao;
                    }
                }

                // apuração da descrição final do produto
                Apuracao.Descricao_Final = Apuracao.Formula_Descricao;
                foreach (clsPreenchimento item in myPreenchimento)
                {
                    // Each "[Apelido]" placeholder is replaced with that fill's description text.
                    // Placeholders with no matching fill stay as written.
                    Apuracao.Descricao_Final = Apuracao.Descricao_Final.Replace("[" + item.Atributo.Apelido + "]", item.Texto_Para_Formar_Descricao);
                }
                // Any run of whitespace, line breaks included, becomes one space, so "A  \n B"
                // becomes "A B".
                Apuracao.Descricao_Final = Regex.Replace(Apuracao.Descricao_Final, @"\s+", " ");

                // apuração do código final do produto
                Apuracao.Codigo_Final = Apuracao.Formula_Codigo;
                foreach (clsPreenchimento item in myPreenchimento)
                {
                    Apuracao.Codigo_Final = Apuracao.Codigo_Final.Replace("[" + item.Atributo.Apelido + "]", item.Texto_Para_Formar_Codigo);
                }
                Apuracao.Codigo_Final = Regex.Replace(Apuracao.Codigo_Final, @"\s+", " ");

                // Trailing spaces are not counted. Leading ones are.
                int iDescricao_Caracteres = Apuracao.Descricao_Final.TrimEnd().Length;
                if (iDescricao_Caracteres > cntTamanho_Descricao)
                {
                    return new MensagemInformativa_Exception(string.Format("A descrição do produto ficou com {0} caracteres, e o limite é {1}. Encurte os textos digitados ou a fórmula de descrição do gerador.\r\n\n{2}", iDescricao_Caracteres, cntTamanho_Descricao, Apuracao.Descricao_Final.Trim()));
                }
                // Each SEQ(n) counts as n characters, the width it will have once numbered. For
                // example, "AB-SEQ(4)-X" is measured as "AB-0000-X", 9 characters, not 11.
                int iCodigo_Caracteres = Regex.Replace(Apuracao.Codigo_Final, @"SEQ\(([1-9])\)", m => new string('0', Convert.ToInt32(m.Groups[1].Value))).TrimEnd().Length;
                if (iCodigo_Caracteres > cntTamanho_Codigo)
                {
                    return new MensagemInformativa_Exception(string.Format("O código do produto ficaria com {0} caracteres, e o limite é {1}. Encurte os textos digitados ou a fórmula de código do gerador.\r\n\n{2}", iCodigo_Caracteres, cntTamanho_Codigo, Apuracao.Codigo_Final.Trim()));
                }

                // apuração da descrição técnica do produto, que é um fechamento dos atributos técnicos do produto que foram preenchidos
                StringBuilder sbDescricaoTecnica = new StringBuilder();
                List<clsPreenchimento> oPreenchimentos_Tecnicos = myPreenchimento.Where(x => x.Omitir_Descricao_Tecnica == false).ToList();
                // This is the width used to align attribute names in one column. With no technical
                // fills it is 0, because Max on an empty list would throw.
                int iTamanho_Coluna_Atributo = oPreenchimentos_Tecnicos.Count > 0 ? oPreenchimentos_Tecnicos.Max(x => x.Atributo.Nome.Length) : 0;
                foreach (clsPreenchimento item in oPreenchimentos_Tecnicos)
                {
                    if (!item.Texto_Para_Formar_Descricao.IsNullOrWhiteSpace())
                    {
                        sbDescricaoTecnica.AppendLine(item.Atributo.Nome.PadRight(iTamanho_Coluna_Atributo) + " : " + item.Texto_Para_Formar_Descricao);
                    }
                    else
                    {
                        sbDescricaoTecnica.AppendLine(item.Atributo.Nome.PadRight(iTamanho_Coluna_Atributo) + " : " + item.Valor_Literal);
                    }
                }
                Apuracao.Descricao_Tecnica = sbDescricaoTecnica.ToString();

                // grava os valores na tabela de interceptação, que será usada logo em seguida pela stored procedure de apuração dos itens da estrutura
                objSQLEdit = new SQLEdit();
                objSQLEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto", SQLEdit.eType.Sql_Server);
                objSQLEdit.Fd("ifgrpr_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objSQLEdit.Fd("ifgrpr_gerad_id", myGerador_Produto.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                objSQLEdit.Fd("ifgrpr_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                objSQLEdit.Fd("ifgrpr_formula_codigo", Apuracao.Formula_Codigo, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objSQLEdit.Fd("ifgrpr_formula_codigo_res", Apuracao.Codigo_Final, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objSQLEdit.Fd("ifgrpr_formula_descricao", Apuracao.Formula_Descricao, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objSQLEdit.Fd("ifgrpr_formula_descricao_res", Apuracao.Descricao_Final, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);

                // monta os itens da estrutura na tabela de interceptação
                foreach (clsPreenchimento item in myPreenchimento)
                {
                    // Only values linked to a product become structure items.
                    if (!item.Valor_Atributo.Produto_ID.IsNullOrWhiteSpace())
                    {
                        objSQLEdit = new SQLEdit();
                        objSQLEdit.AddNew("Interceptacao_Fluxo_Gerador_Produto_Itens", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("ifgrpi_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgrpi_origem_gratr_id", item.Atributo.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgrpi_origem_gratv_id", Convert.ToInt32(item.Valor_Atributo.ID), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgrpi_prod_fkey", item.Valor_Atributo.Produto_ID, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                        objSQLEdit.Fd("ifgrpi_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        // Commercial items on a separate line start with quantity 1, and all
                        // others start at 0. Validar_Quantidades later rejects any item that is
                        // not on a separate line and still has a quantity of zero or less.
                        bool bIgArAP = item.Atributo.Eh_Comercial && item.Atributo.Linha_A_Parte;
                        objSQLEdit.Fd("ifgrpi_quantidade", bIgArAP ? 1 : 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("ifgrpi_unitario", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        // só se grava o destino quando o atributo é comercial e de linha à parte,
                        // nos demais casos vale o padrão da coluna
                        if (bIgArAP)
                        {
                            objSQLEdit.Fd("ifgrpi_linha_a_parte", true, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                        }
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }

                // apura os itens da estrutura do produto no SQL Server
                Guid g_iflx_tag = Guid.NewGuid();
                obj_SP = new Stored_Procedure("SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_RESUMO");
                obj_SP.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, g_iflx_tag);
                obj_SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                obj_SP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerador_Produto.ID);
                objConexao.Executar_Stored_Procedure(obj_SP);

                // Carregar resultado da apuração dos itens e montá-los na lista de itens
                StringBuilder sb_Sql_Carregar_Itens = new StringBuilder();
                sb_Sql_Carregar_Itens.AppendLine("SELECT");
                sb_Sql_Carregar_Itens.AppendLine("    gratr_nome,");
                sb_Sql_Carregar_Itens.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                sb_Sql_Carregar_Itens.AppendLine("    prod_desc,");
                sb_Sql_Carregar_Itens.AppendLine("    prod_unit,");
                sb_Sql_Carregar_Itens.AppendLine("    Interceptacao_Fluxo_Gerador_Produto_Itens.*");
                sb_Sql_Carregar_Itens.AppendLine("FROM Interceptacao_Fluxo_Gerador_Produto_Itens");
                sb_Sql_Carregar_Itens.AppendLine("INNER JOIN Gerador_Produto_Atributo ON ifgrpi_origem_gratr_id = gratr_id");
                sb_Sql_Carregar_Itens.AppendLine("INNER JOIN Product ON ifgrpi_prod_fkey = prod_pkey");
                sb_Sql_Carregar_Itens.AppendLine("WHERE ifgrpi_sessa_id = " + mySessao.ID);
                sb_Sql_Carregar_Itens.AppendLine("ORDER BY ifgrpi_contador");
                DataSet ds_Itens = objConexao.Carregar_DataSet(sb_Sql_Carregar_Itens.ToString());
                Apuracao.Itens = new List<clsApuracao.Item>();
                foreach (DataRow drLinha in ds_Itens.Tables[0].Rows)
                {
                    clsApuracao.Item objItem = new clsApuracao.Item();
                    objItem.GridCol_Origem_gratr_id = Convert.ToInt32(drLinha["ifgrpi_origem_gratr_id"]);
                    objItem.GridCol_Origem_Atributo_Nome = drLinha["gratr_nome"].ToString();
                    if (!drLinha["ifgrpi_origem_gratv_id"].Equals(DBNull.Value))
                    {
                        objItem.GridCol_Origem_gratv_id = Convert.ToInt32(drLinha["ifgrpi_origem_gratv_id"]);
                    }
                    else
                    {
                        // int.MinValue marks an item with no source option. Gerar_Produto then
                        // leaves gprit_gratv_id unset.
                        objItem.GridCol_Origem_gratv_id = int.MinValue;
                    }
                    objItem.GridCol_Prod_Pkey = drLinha["ifgrpi_prod_fkey"].ToString();
                    objItem.GridCol_Codigo = drLinha["prod_bar__code"].ToString();
                    objItem.GridCol_Descricao = drLinha["prod_desc"].ToString();
                    objItem.GridCol_UN = drLinha["prod_unit"].ToString();
                    objItem.GridCol_Quantidade = Convert.ToDecimal(drLinha["ifgrpi_quantidade"]);
                    // The initial price must be set before the final one, because setting the
                    // final unit price recomputes the discount from the initial one. With both
                    // read from the same column, the discount is 0.
                    objItem.GridCol_Unitario_Inicial = Convert.ToDecimal(drLinha["ifgrpi_unitario"]);
                    objItem.GridCol_Unitario_Final = Convert.ToDecimal(drLinha["ifgrpi_unitario"]);
                    // The column may be missing from the result. In that case the item counts as a
                    // normal structure item.
                    objItem.GridCol_Linha_A_Parte = drLinha.Table.Columns.Contains("ifgrpi_linha_a_parte")
                        && !drLinha["ifgrpi_linha_a_parte"].Equals(DBNull.Value)
                        && Convert.ToBoolean(drLinha["ifgrpi_linha_a_parte"]);
                    Apuracao.Itens.Add(objItem);
                }

                // Carregar resultado da apuração da descrição do produto
                sb_Sql_Carregar_Itens = new StringBuilder();
                sb_Sql_Carregar_Itens.AppendLine("SELECT");
                sb_Sql_Carregar_Itens.AppendLine("    *");
                sb_Sql_Carregar_Itens.AppendLine("FROM Interceptacao_Fluxo_Gerador_Produto");
                sb_Sql_Carregar_Itens.AppendLine("WHERE ifgrpr_sessa_id = " + mySessao.ID);
                DataSet ds_Descricao_Final = objConexao.Carregar_DataSet(sb_Sql_Carregar_Itens.ToString());
                // The description is read back after the procedure, so the stored value replaces
                // the one built above.
                if (ds_Descricao_Final.Tables[0].Rows.Count > 0)
                {
                    DataRow drLinha = ds_Descricao_Final.Tables[0].Rows[0];
                    Apuracao.Descricao_Final = drLinha["ifgrpr_formula_descricao_res"].ToString();
                }

                // a rota de produção escolhida entra no resumo, assim quem confirmar vê o caminho que será gravado
                Apuracao.Rota = Gerador_Rota.Escolher(objConexao, myGerador_Produto.ID, myPreenchimento, _TAG_Para_Situacao_Rota());

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gera o produto no cadastro de produtos (tabela Product) com base no que foi apurado pelo método Apurar.
        /// No modo Produto Padrão a mesma TAG resulta no mesmo produto, que é atualizado em vez de duplicado.
        /// NCM e tributos são copiados de um produto modelo fiscal: o do cadastro do gerador ou, na falta dele, o primeiro item da estrutura.
        /// </summary>
        /// <param name="objProduto">
        /// Irá conter o produto gerado no cadastro de produtos caso o método retorne nulo.
        /// </param>
        /// <returns>
        /// Nulo caso o produto tenha sido gerado com sucesso, caso contrário uma exceção descrevendo o impedimento.
        /// </returns>
        public Exception Gerar_Produto(out clsProduto objProduto)
        {
            ConexaoSqlClient objConexao = null;
            bool bTransacao_Aberta = false;

            try
            {
                objProduto = null;

                // DateTime.MinValue means the generator has no inactivation date.
                if (myGerador_Produto.Data_Inativacao != DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Este gerador está inativo e não gera produto. Ele só pode ser testado Em Modo Teste pelo Configurador até ser ativado.");
                }

                // confere as quantidades antes de todo o resto, para não gerar produto com item de quantidade zero
                Exception oEx_Quantidades = Apuracao.Validar_Quantidades();
                if (oEx_Quantidades != null)
                {
                    return oEx_Quantidades;
                }

                objConexao = new ConexaoSqlClient(myString_Conexao);

                // o produto modelo fiscal de onde serão herdados NCM, tributos e termos fiscais, com fallback no primeiro item da estrutura que não seja linha à parte
                string sProd_Modelo_Fiscal = myGerador_Produto.Modelo_Fiscal_Prod_fkey;
                if (sProd_Modelo_Fiscal.IsNullOrWhiteSpace())
                {
                    // Items on a separate line are never used as the fiscal model. The exception
                    // below is thrown, not returned. No transaction is open yet, so the catch
                    // block only rethrows it.
                    clsApuracao.Item oItem_Fallback = Apuracao.Itens.FirstOrDefault(x => x.GridCol_Linha_A_Parte == false);
                    if (oItem_Fallback == null)
                    {
                        throw new MensagemInformativa_Exception("Esta configuração não tem nenhum item na estrutura, e o gerador não tem produto modelo fiscal para dar NCM, CST e alíquotas ao produto. Escolha ao menos um produto nas perguntas ou informe o produto modelo fiscal no cadastro do gerador.");
                    }
                    sProd_Modelo_Fiscal = oItem_Fallback.GridCol_Prod_Pkey;
                }
                clsProduto objModelo_Fiscal = new clsProduto(mySessao, objConexao);
                objModelo_Fiscal.Pkey = sProd_Modelo_Fiscal;
                objModelo_Fiscal.Carregar();

                objProduto = new clsProduto(mySessao, objConexao);
                // no modo Produto Padrão a TAG já gerada reaproveita o produto registrado, que é atualizado.
                // no modo Sob Projeto cada geração da TAG cria um produto novo, com o número da repetição gravado no registro.
                bool bModo_Sob_Projeto = myGerador_Produto.Modo_Produto == clsGerador_Produto.eModo_Produto.Sob_Projeto;
                // abre a transação atômica logo antes de realizar o primeiro insert/update.
                // O bloqueio da TAG é obtido antes de qualquer consulta de existência do registro, porque a consulta
                // feita fora da transação não impede o insert simultâneo de outro usuário na mesma geração.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;
                _Bloquear_TAG(objConexao);

                string sGpreg_id;
                int iRepeticao = int.MinValue;
                DataSet ds_Registros = null;
                // An existing record is looked up only in Produto Padrão mode. In Sob Projeto mode
                // every generation inserts a new product.
                if (bModo_Sob_Projeto == false)
                {
                    StringBuilder sb_Sql = new StringBuilder();
                    sb_Sql.Append("SELECT gpreg_id, gpreg_prod_fkey FROM Gerador_Produto_Registro WHERE gpreg_tag = '" + Funcoes.Texto.Duplicar_Aspa(TAG_Final) + "'");
                    ds_Registros = objConexao.Carregar_DataSet(sb_Sql.ToString());
                }

                bool bRegistro_Ja_Existia = ds_Registros != null && ds_Registros.Tables[0].Rows.Count > 0;
                if (bRegistro_Ja_Existia)
                {
                    // An existing product keeps its code. Only new products get one from the
                    // formula.
                    objProduto.Pkey = ds_Registros.Tables[0].Rows[0]["gpreg_prod_fkey"].ToString();
                    objProduto.Carregar();
                    _Aplicar_Cadastro_Gerador(objProduto, objModelo_Fiscal);
                    objProduto.Salvar();
                    sGpreg_id = ds_Registros.Tables[0].Rows[0]["gpreg_id"].ToString();
                    // ao atualizar um produto existente, é atualizado apenas o registro da geração (data e descrição técnica apuradas)
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Gerador_Produto_Registro", "WHERE gpreg_id = " + sGpreg_id, SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("gpreg_descricao_tecnica", Apuracao.Descricao_Tecnica, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gpreg_data_atualizacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                else
                {
                    _Aplicar_Cadastro_Gerador(objProduto, objModelo_Fiscal);
                    // The code must be set before Salvar. The SEQ lock taken inside stays held
                    // until commit.
                    objProduto.Codigo = _Apurar_Codigo_Novo_Produto(objConexao);
                    objProduto.Salvar();
                    // The record ID is taken from the sequence up front, because it is written to
                    // the record and to every child row below.
                    sGpreg_id = objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_gpreg_id AS Proximo", null).ToString();
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Gerador_Produto_Registro", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("gpreg_id", sGpreg_id, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gpreg_gerad_id", myGerador_Produto.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gpreg_tag", TAG_Final, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_especial", false, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                    objSQLEdit.Fd("gpreg_descricao_tecnica", Apuracao.Descricao_Tecnica, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_data_atualizacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    objSQLEdit.Fd("gpreg_codigo_gerado", objProduto.Codigo, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gpreg_data_criacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    if (bModo_Sob_Projeto)
                    {
                        // descobre o próximo número de geração desta TAG
                        iRepeticao = Convert.ToInt32(objConexao.Pegar_Campo("SELECT ISNULL(MAX(ISNULL(gpreg_repeticao, 1)), 0) + 1 FROM Gerador_Produto_Registro WHERE gpreg_tag = '" + Funcoes.Texto.Duplicar_Aspa(TAG_Final) + "'", null));
                        objSQLEdit.Fd("gpreg_repeticao", iRepeticao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    }
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // recria os itens da estrutura e os valores preenchidos na árvore
                objConexao.Executar_Sql("DELETE FROM Gerador_Produto_Registro_Item WHERE gprit_gpreg_id = " + sGpreg_id);
                objConexao.Executar_Sql("DELETE FROM Gerador_Produto_Registro_Valor WHERE gpivl_gpreg_id = " + sGpreg_id);
                foreach (clsApuracao.Item item in Apuracao.Itens)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Gerador_Produto_Registro_Item", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("gprit_gpreg_id", sGpreg_id, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gprit_gratr_id", item.GridCol_Origem_gratr_id, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    // itens sem valor de atributo de origem não gravam este campo, que não é obrigatório
                    if (item.GridCol_Origem_gratv_id != int.MinValue)
                    {
                        objSQLEdit.Fd("gprit_gratv_id", item.GridCol_Origem_gratv_id, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    }
                    objSQLEdit.Fd("gprit_prod_fkey", item.GridCol_Prod_Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    objSQLEdit.Fd("gprit_quantidade", item.GridCol_Quantidade, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gprit_unitario_inicial", item.GridCol_Unitario_Inicial, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gprit_unitario_final", item.GridCol_Unitario_Final, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gprit_observacoes", item.GridCol_Observacoes, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    // o destino só é gravado quando marcado, assim um item de estrutura normal
                    // continua gerando o registro de sempre
                    if (item.GridCol_Linha_A_Parte)
                    {
                        objSQLEdit.Fd("gprit_linha_a_parte", true, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                    }
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                foreach (clsPreenchimento item in Preenchimento)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Gerador_Produto_Registro_Valor", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("gpivl_gpreg_id", sGpreg_id, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    objSQLEdit.Fd("gpivl_gratr_id", item.Atributo.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    if (item.Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        objSQLEdit.Fd("gpivl_valor_numerico", item.Valor_Atributo.Valor_Numerico, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("gpivl_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else if (item.Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                    {
                        // Text values store NULL in both value columns. Their text goes only into
                        // gpivl_descricao.
                        objSQLEdit.Fd("gpivl_gratv_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                        objSQLEdit.Fd("gpivl_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else
                    {
                        objSQLEdit.Fd("gpivl_gratv_id", item.Valor_Atributo.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objSQLEdit.Fd("gpivl_valor_numerico", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    // Falls back to the literal value when there is no description text.
                    if (!item.Texto_Para_Formar_Descricao.IsNullOrWhiteSpace())
                    {
                        objSQLEdit.Fd("gpivl_descricao", item.Texto_Para_Formar_Descricao, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    }
                    else
                    {
                        objSQLEdit.Fd("gpivl_descricao", item.Valor_Literal, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    }
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // rota de produção: escolhe a rota pela TAG e a vincula ao registro da geração
                Gerador_Rota.clsRota_Escolhida objRota_Escolhida = Gerador_Rota.Escolher(objConexao, myGerador_Produto.ID, myPreenchimento, _TAG_Para_Situacao_Rota());
                Gerador_Rota.clsAlreraizacao objAlreraizacao = Gerador_Rota.Vincular(objConexao, Convert.ToInt32(sGpreg_id), objRota_Escolhida, Convert.ToInt32(mySessao.ID), Apuracao.Rota.Decisao, Apuracao.Rota.Nova_Padrao);
                if (objAlreraizacao.Acao == "REAPLICADA")
                {
                    // a matriz foi reaplicada na rota do produto, o que fica registrado em evento de auditoria
                    StringBuilder sb_Justificativa_Evento = new StringBuilder();
                    sb_Justificativa_Evento.Append(objAlreraizacao.Situacao == Gerador_Rota.eSituacao.Desatualizada
                        ? "A matriz " + objRota_Escolhida.Matriz_Nome + " mudou e foi reaplicada na rota " + objRota_Escolhida.Rota_Atual_Nome + " ao gerar de novo o produto " + objProduto.Codigo + "."
                        : "A matriz " + objRota_Escolhida.Matriz_Nome + " foi reaplicada na rota " + objRota_Escolhida.Rota_Atual_Nome + ", que estava ajustada à mão, por decisão na tela de comparação, ao gerar de novo o produto " + objProduto.Codigo + ".");
                    GlobalUtil.Seguranca.Registrar_Evento
                    (
                        objConexao,
                        eEventos.Gerador_Rota_Reaplicada,
                        GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                        objProduto.Codigo,
                        Convert.ToString(objAlreraizacao.Rotaf_ID),
                        sb_Justificativa_Evento.ToString(),
                        null,
                        new KeyValuePair<String, String>("rotaf_id", Convert.ToString(objAlreraizacao.Rotaf_ID)),
                        new KeyValuePair<String, String>("prod_codigo", objProduto.Codigo),
                        new KeyValuePair<String, String>("rota_regra", Convert.ToString(objRota_Escolhida.Regra_ID)),
                        new KeyValuePair<String, String>("rota_matriz", objRota_Escolhida.Matriz_Nome),
                        new KeyValuePair<String, String>("etapas_antigas", objAlreraizacao.Etapas_Antigas)
                    );
                }

                // recria a estrutura da Ficha Técnica do produto gerado com os itens da estrutura apurada
                clsProduto_Ficha_Tecnica objFichaTecnica;
                // An existing sheet is cleared and reused. Otherwise a new non-phantom sheet is
                // created and linked to the product.
                if (objProduto.Ficha_Tecnica != null)
                {
                    objFichaTecnica = objProduto.Ficha_Tecnica;
                    objFichaTecnica.Conexao = objConexao;
                    objFichaTecnica.Excluir_Itens();
                }
                else
                {
                    objFichaTecnica = new clsProduto_Ficha_Tecnica(mySessao, objConexao);
                    objFichaTecnica.Fantasma = false;
                    objFichaTecnica.Inserir();
                    objProduto.Associar_Ficha_Tecnica(objFichaTecnica);
                }
                // This is the sum of quantity × unit price over the grouped items, so items on a
                // separate line are left out. Grouped products of 3 × 10 and 2 × 5 give 40.
                decimal decPreco_Final = 0;
                foreach (clsApuracao.Item_Resumido item in Apuracao.Itens_Resumidos)
                {
                    clsProduto_Ficha_Tecnica_Item objFichaTecnica_Item = new clsProduto_Ficha_Tecnica_Item(mySessao, objConexao);
                    objFichaTecnica_Item.Produto_Ficha_Tecnica = objFichaTecnica;
                    objFichaTecnica_Item.Produto = new clsProduto(null);
                    objFichaTecnica_Item.Produto.Pkey = item.GridCol_Prod_Pkey;
                    objFichaTecnica_Item.Quantidade = item.GridCol_Quantidade;
                    // a estrutura do gerador é uma lista de insumos sem medidas, por isso comprimento e largura ficam zerados
                    objFichaTecnica_Item.Comprimento = 0;
                    objFichaTecnica_Item.Largura = 0;
                    objFichaTecnica_Item.Inserir();
                    decPreco_Final += item.GridCol_SubTotal;
                }
                // The replacement cost is read from the sheet items just written.
                decimal decCusto_Reposicao_Itens = objFichaTecnica.Pegar_Custo_Reposicao_Itens();

                objProduto.Atualizar_Custo_Reposicao(decCusto_Reposicao_Itens, "Negocios.Gerador_Produto.Gerador.Gerar_produto()", "Gerador de Produtos", mySessao.Build);
                objProduto.Atualizar_Preco(1, decPreco_Final, "Negocios.Gerador_Produto.Gerador.Gerar_produto()", string.Empty, mySessao.Build);

                GlobalUtil.Seguranca.Registrar_Evento
                (
                    objConexao,
                    eEventos.Gerador_Produto_Gerado,
                    GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                    objProduto.Codigo,
                    objProduto.Pkey,
                    bRegistro_Ja_Existia ? "Produto regerado a partir do gerador [" + myGerador_Produto.Nome + "]: a TAG apurada já possuía produto, que foi atualizado." : bModo_Sob_Projeto ? string.Format("Produto gerado sob projeto a partir do gerador [{0}], geração {1} da TAG {2}.", myGerador_Produto.Nome, iRepeticao, TAG_Final) : "Produto gerado a partir do gerador [" + myGerador_Produto.Nome + "].",
                    null,
                    new KeyValuePair<String, String>("gerad_id", Convert.ToString(myGerador_Produto.ID)),
                    new KeyValuePair<String, String>("gerad_nome", myGerador_Produto.Nome),
                    new KeyValuePair<String, String>("gpreg_tag", TAG_Final),
                    new KeyValuePair<String, String>("modo_produto", bModo_Sob_Projeto ? "SOB PROJETO" : "PADRAO"),
                    new KeyValuePair<String, String>("gpreg_repeticao", iRepeticao != int.MinValue ? Convert.ToString(iRepeticao) : "(nenhuma)"),
                    new KeyValuePair<String, String>("prod_codigo", objProduto.Codigo),
                    new KeyValuePair<String, String>("prod_descricao", Apuracao.Descricao_Final),
                    new KeyValuePair<String, String>("produto_ja_existia", bRegistro_Ja_Existia.ToString()),
                    new KeyValuePair<String, String>("rota_regra", objRota_Escolhida.Encontrada ? Convert.ToString(objRota_Escolhida.Regra_ID) : "(nenhuma)"),
                    new KeyValuePair<String, String>("rota_matriz", objRota_Escolhida.Encontrada ? objRota_Escolhida.Matriz_Nome : "(nenhuma)"),
                    new KeyValuePair<String, String>("rota_criada", (objAlreraizacao.Acao == "CRIADA" || objAlreraizacao.Acao == "DUAS") && objAlreraizacao.Rotaf_ID != int.MinValue ? Convert.ToString(objAlreraizacao.Rotaf_ID) : "(nenhuma)"),
                    new KeyValuePair<String, String>("rota_situacao", Convert.ToString(objAlreraizacao.Situacao)),
                    new KeyValuePair<String, String>("rota_decisao", Convert.ToString(Apuracao.Rota.Decisao)),
                    new KeyValuePair<String, String>("rota_acao", objAlreraizacao.Acao)
                );

                // confirma a transação atômica
                objConexao.Transacao_Commit(false);
                // This is cleared right after commit, so the catch block does not roll back a
                // committed transaction.
                bTransacao_Aberta = false;

                return null;
            }
            catch
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Aberta)
                    {
                        // Rolls back every open level, nested ones included, until the
                        // connection's counter reaches 0. This only happens when this method
                        // opened the transaction.
                        while (objConexao.Contador_Transacoes > 0)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        /// <summary>
        /// Serializa a geração da mesma TAG em todos os canais antes da busca do registro e do INSERT em Gerador_Produto_Registro.
        /// Quem perder a disputa espera até 30 segundos; esgotado o tempo, recebe um aviso.
        /// </summary>
        private void _Bloquear_TAG(ConexaoSqlClient objConexao)
        {
            StringBuilder sb_Sql = new StringBuilder();
            // The TAG is hashed to 64 hex characters so the lock name stays within the
            // 255-character limit sp_getapplock allows for @Resource, however long the TAG is. The
            // same TAG always gives the same name, so two sessions generating it compete for one
            // lock.
            sb_Sql.AppendLine("DECLARE @recurso NVARCHAR(255) = 'Gerador_Produto_TAG|' + CONVERT(VARCHAR(64), HASHBYTES('SHA2_256', '" + Funcoes.Texto.Duplicar_Aspa(TAG_Final) + "'), 2)");
            sb_Sql.AppendLine("DECLARE @retorno INT");
            // With @LockOwner = 'Transaction' the lock needs the transaction opened by the caller.
            // It is released only on that transaction's commit or rollback, so it covers the
            // registry lookup and the INSERT that follow. sp_getapplock returns 0 or 1 when
            // granted, and a negative value on timeout, cancel, deadlock or error.
            sb_Sql.AppendLine("EXEC @retorno = sp_getapplock @Resource = @recurso, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 30000");
            sb_Sql.AppendLine("SELECT @retorno");
            int iRetorno = Convert.ToInt32(objConexao.Pegar_Campo(sb_Sql.ToString(), null));
            if (iRetorno < 0)
            {
                throw new MensagemInformativa_Exception("Outro usuário está gerando um produto com esta mesma configuração. Aguarde alguns instantes e conclua novamente.");
            }
        }

        /// <summary>
        /// TAG usada na escolha da rota de produção. No modo Sob Projeto retorna nulo, pois cada repetição da TAG gera um produto diferente.
        /// </summary>
        private string _TAG_Para_Situacao_Rota()
        {
            if (myGerador_Produto.Modo_Produto == clsGerador_Produto.eModo_Produto.Sob_Projeto)
            {
                return null;
            }
            return TAG_Final;
        }

        /// <summary>
        /// Copia para o produto os termos do cadastro que o gerador sabe preencher, apurados nas fórmulas, e
        /// os termos fiscais, que são herdados do produto modelo fiscal.
        /// </summary>
        private void _Aplicar_Cadastro_Gerador(clsProduto objProduto, clsProduto produto_base)
        {
            objProduto.Descricao = Apuracao.Descricao_Final;
            // The technical description is cleared on every generation.
            objProduto.Descricao_Tecnica_PT = string.Empty;
            objProduto.Apelido = Apuracao.Descricao_Final;
            // With no unit on the generator, "PC" is used.
            if (!Gerador_Produto.Prod_un.IsNullOrWhiteSpace())
            {
                objProduto.Unidade_Medida = new clsUnidade_Medida(null);
                objProduto.Unidade_Medida.ID = Gerador_Produto.Prod_un;
            }
            else
            {
                objProduto.Unidade_Medida = new clsUnidade_Medida(null);
                objProduto.Unidade_Medida.ID = "PC";
            }
            // Type and group are set only when the generator has them, so an updated product keeps
            // its own values. Family, manufacturer and SPED item type below are always
            // overwritten.
            if (!Gerador_Produto.Prod_tipr_fkey.IsNullOrWhiteSpace())
            {
                objProduto.Tipo_Produto = new clsTipo_Produto(null);
                objProduto.Tipo_Produto.ID = Gerador_Produto.Prod_tipr_fkey;
            }
            if (Gerador_Produto.Prod_grprd_id != int.MinValue)
            {
                objProduto.Grupo_Produto = new clsGrupo_Produto(null);
                objProduto.Grupo_Produto.ID = Gerador_Produto.Prod_grprd_id;
            }
            objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null);
            objProduto.Familia_Nivel_3.ID = Gerador_Produto.Prod_fal3_fkey;
            objProduto.Fabricante = new clsFabricante(null);
            objProduto.Fabricante.ID = Gerador_Produto.Prod_fact_fkey;
            objProduto.SPED_Tipo_Item = new Objetos.SPED.clsSPED_Tipo_Item(null);
            objProduto.SPED_Tipo_Item.ID = Gerador_Produto.Prod_spti_fkey;
            objProduto.Eh_Servico = false;
            objProduto.Ativo = true;
            // termos fiscais herdados do produto modelo fiscal
            objProduto.NCM = produto_base.NCM;
            objProduto.CST_Origem = produto_base.CST_Origem;
            objProduto.CST_ICMS = produto_base.CST_ICMS;
            objProduto.ICMS_Aliquota = produto_base.ICMS_Aliquota;
            objProduto.ICMS_Base_Calculo = produto_base.ICMS_Base_Calculo;
            objProduto.CST_PIS = produto_base.CST_PIS;
            objProduto.PIS_Aliquota = produto_base.PIS_Aliquota;
            objProduto.CST_COFINS = produto_base.CST_COFINS;
            objProduto.COFINS_Aliquota = produto_base.COFINS_Aliquota;
            objProduto.CST_IPI = produto_base.CST_IPI;
            objProduto.IPI_Aliquota = produto_base.IPI_Aliquota;
            objProduto.CST_IBS_CBS = produto_base.CST_IBS_CBS;
            objProduto.IBS_CBS_cClassTrib = produto_base.IBS_CBS_cClassTrib;
            objProduto.SPED_Codigo_Enquadramento_IPI = produto_base.SPED_Codigo_Enquadramento_IPI;
            objProduto.CSOSN = produto_base.CSOSN;
            objProduto.Codigo_CEST = produto_base.Codigo_CEST;
            objProduto.IVA = produto_base.IVA;
            objProduto.Lei_Transparencia_Aliquota = produto_base.Lei_Transparencia_Aliquota;
            objProduto.Diferenciador_Fiscal = produto_base.Diferenciador_Fiscal;
            objProduto.Fabricado = true;
        }

        /// <summary>
        /// Define o código do produto que será gerado com base na fórmula de código configurada no gerador.
        /// O segmento SEQ(n) da fórmula gera um número sequencial de n dígitos, completado com zeros à esquerda,
        /// seguindo o maior número já usado com o mesmo início e fim de código.
        /// </summary>
        private string _Apurar_Codigo_Novo_Produto(ConexaoSqlClient objConexao)
        {
            string sCodigo = Apuracao.Codigo_Final.Trim();
            string sCodigo_Definido;

            // Only the first SEQ(n) is numbered, with n from 1 to 9. Any later SEQ(...) stays in
            // the code as plain text.
            Match mSequencial = Regex.Match(sCodigo, @"SEQ\(([1-9])\)");
            if (!mSequencial.Success)
            {
                sCodigo_Definido = sCodigo;
            }
            else
            {
                int iDigitos = Convert.ToInt32(mSequencial.Groups[1].Value);
                string sCodigo_Antes_Sequencial = sCodigo.Substring(0, mSequencial.Index);
                string sCodigo_Depois_Sequencial = sCodigo.Substring(mSequencial.Index + mSequencial.Length);

                // a apuração de sequenciais é serializada pelo app_lock do SQL Server, assim todas
                // as conexões ao banco de dados aguardam na mesma fila
                StringBuilder sbLock = new StringBuilder();
                sbLock.AppendLine("DECLARE @retorno INT");
                // This lock is held inside the caller's transaction, like the TAG lock, and is
                // taken after it. It is keyed by prefix and suffix, so different TAGs that share a
                // code pattern also wait for each other.
                sbLock.AppendLine("EXEC @retorno = sp_getapplock @Resource = '" + Funcoes.Texto.Duplicar_Aspa("Gerador_Produto_SEQ|" + sCodigo_Antes_Sequencial + "|" + sCodigo_Depois_Sequencial) + "', @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 30000");
                sbLock.AppendLine("SELECT @retorno");
                int iLock = Convert.ToInt32(objConexao.Pegar_Campo(sbLock.ToString(), null));
                if (iLock < 0)
                {
                    throw new MensagemInformativa_Exception("Outro usuário está gerando um produto com o mesmo início de código. Aguarde alguns instantes e conclua novamente.");
                }

                // The pattern is the escaped prefix, one [0-9] per digit, then the escaped suffix.
                // Prefix "AB-", SEQ(3) and suffix "-X" give 'AB-[0-9][0-9][0-9]-X', so only codes
                // with exactly that many digits in that place are counted.
                string sLike = Funcoes.Texto.Duplicar_Aspa(_Escapar_Like(sCodigo_Antes_Sequencial) + string.Concat(Enumerable.Repeat("[0-9]", iDigitos)) + _Escapar_Like(sCodigo_Depois_Sequencial));
                int iPosicao_Sequencial = sCodigo_Antes_Sequencial.Length + 1;
                StringBuilder sbSequencial = new StringBuilder();
                // SUBSTRING is 1-based, so the digits start one past the prefix. With prefix "AB-"
                // (3 characters) and SEQ(4), 4 digits are read from position 4.
                sbSequencial.AppendLine("SELECT ISNULL(MAX(CAST(SUBSTRING(codigo, " + iPosicao_Sequencial + ", " + iDigitos + ") AS INT)), 0)");
                sbSequencial.AppendLine("FROM (");
                // Codes are taken from both products and generation records, so a number recorded
                // in either place is not handed out again.
                sbSequencial.AppendLine("    SELECT RTRIM(prod_bar__code) AS codigo FROM Product WHERE prod_bar__code LIKE '" + sLike + "'");
                sbSequencial.AppendLine("    UNION ALL");
                sbSequencial.AppendLine("    SELECT RTRIM(gpreg_codigo_gerado) FROM Gerador_Produto_Registro WHERE gpreg_codigo_gerado LIKE '" + sLike + "'");
                sbSequencial.AppendLine(") Codigos");
                // With no matching code the maximum is 0, and the first code gets number 1.
                int iProximo = Convert.ToInt32(objConexao.Pegar_Campo(sbSequencial.ToString(), null)) + 1;
                // The next number must fit in the digits of SEQ(n). With SEQ(3) and 999 already
                // used, 1000 has 4 digits and generation stops.
                if (iProximo.ToString().Length > iDigitos)
                {
                    throw new MensagemInformativa_Exception(string.Format("A numeração dos códigos iniciados por [{0}] chegou ao limite de {1} dígitos da fórmula de código do gerador (SEQ({2})). Aumente os dígitos na fórmula para continuar gerando.", sCodigo_Antes_Sequencial, iDigitos, iDigitos));
                }
                sCodigo_Definido = sCodigo_Antes_Sequencial + iProximo.ToString().CALTARIX_Preencher_Zeros(iDigitos) + sCodigo_Depois_Sequencial;
            }
            if (sCodigo_Definido.IsNullOrWhiteSpace())
            {
                throw new MensagemInformativa_Exception("A fórmula de código do gerador não produziu nenhum código para esta configuração. Confira a fórmula no configurador do gerador.");
            }
            // This checks the final code, with SEQ(n) already replaced by its digits.
            if (sCodigo_Definido.Length > cntTamanho_Codigo)
            {
                throw new MensagemInformativa_Exception(string.Format("O código apurado [{0}] tem {1} caracteres, e o código de produto aceita no máximo {2}. Confira a fórmula de código do gerador.", sCodigo_Definido, sCodigo_Definido.Length, cntTamanho_Codigo));
            }
            // A formula without SEQ(n) is not numbered, so two configurations that give the same
            // code stop here.
            if (clsProduto.Existe_Codigo(objConexao, sCodigo_Definido))
            {
                throw new MensagemInformativa_Exception("O código [" + sCodigo_Definido + "] apurado para este produto já existe no cadastro. Confira a fórmula de código do gerador ou o produto que já usa esse código.");
            }

            return sCodigo_Definido;
        }

        /// <summary>
        /// Escapa os caracteres curingas do LIKE de SQL Server.
        /// O [ é escapado primeiro, para não escapar novamente o [ usado no _ e no %.
        /// </summary>
        private static string _Escapar_Like(string sTexto)
        {
            // "a_b" becomes "a[_]b", "50%" becomes "50[%]", and "[x" becomes "[[]x".
            return sTexto.Replace("[", "[[]").Replace("_", "[_]").Replace("%", "[%]");
        }

        #region Classes Internas
        /// <summary>
        /// Resultado de aplicar uma TAG em um gerador.
        /// Motivo_Parada só é preenchido quando a TAG não foi aplicada até o fim, e diz em qual etapa aconteceu o impedimento e por qual razão.
        /// </summary>
        public class clsAplicacao_TAG
        {
            /// <summary>
            /// Diz em que etapa a aplicação da TAG parou antes do fim, informando também a razão.
            /// Se estiver vazio, a TAG foi aplicada inteira.
            /// </summary>
            public string Motivo_Parada { get; set; } = string.Empty;
            /// <summary>
            /// Os avisos das etapas aplicadas, um para cada restrição de aviso, com o nome da etapa antes de cada texto.
            /// </summary>
            public List<string> Alertas { get; set; } = new List<string>();
        }

        /// <summary>
        /// Representa um valor de atributo que foi preenchido no momento de apuração de um produto.
        /// </summary>
        public class clsPreenchimento
        {
            public clsGerador_Produto_Atributo Atributo { get; set; }
            public clsGerador_Produto_Atributo_Valor Valor_Atributo { get; set; }

            /// <summary>
            /// A parte da TAG do produto que o que foi preenchido neste objeto representa.
            /// A TAG ajuda a comparar produtos gerados que possuem a mesma configuração.
            /// </summary>
            public string TAG
            {
                get
                {
                    if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                    {
                        return string.Empty;
                    }
                    else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        // The number becomes its integer digits followed by exactly
                        // Precisao_Decimais decimal digits, with no separator. 12.5 with 2 places
                        // gives "1250", 0.5 with 1 place gives "05", and 12 with 0 places gives
                        // "12". Extra places are cut, not rounded: 1.256 with 2 places gives
                        // "125".
                        decimal decValor = Valor_Atributo.Valor_Numerico;
                        string sParteInteira = string.Empty;
                        string sParteDecimal = string.Empty;
                        string sValor = decValor.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        sValor = sValor.Replace(",", ".");
                        if (sValor.Contains("."))
                        {
                            string[] sSplit = sValor.Split('.');
                            sParteInteira = sSplit[0].TrimStart('0');
                            string sParteDecimal_Tmp = sSplit[1];
                            if (sParteDecimal_Tmp.Length > Atributo.Precisao_Decimais)
                            {
                                sParteDecimal = sParteDecimal_Tmp.Substring(0, Atributo.Precisao_Decimais);
                            }
                            else
                            {
                                sParteDecimal = sParteDecimal_Tmp.PadRight(Atributo.Precisao_Decimais, '0');
                            }
                        }
                        else
                        {
                            sParteInteira = sValor.TrimStart('0');
                            sParteDecimal = new string('0', Atributo.Precisao_Decimais);
                        }
                        if (string.IsNullOrEmpty(sParteInteira))
                        {
                            sParteInteira = "0";
                        }
                        if (string.IsNullOrEmpty(sParteDecimal))
                        {
                            sParteDecimal = new string('0', Atributo.Precisao_Decimais);
                        }
                        return sParteInteira + sParteDecimal;
                    }
                    return Valor_Atributo.TAG;
                }
            }
            /// <summary>
            /// Indica se este atributo deve ser omitido da formação da descrição técnica do produto.
            /// </summary>
            public bool Omitir_Descricao_Tecnica
            {
                get
                {
                    // A fill with no attribute or no value is never omitted.
                    if (Atributo == null || Valor_Atributo == null)
                    {
                        return false;
                    }
                    // Atributos comerciais nunca entram na descrição técnica do produto.
                    if (Atributo.Eh_Comercial)
                    {
                        return true;
                    }
                    if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        // A numeric zero is left out only when the attribute asks for it.
                        return Atributo.Omitir_Zero_Descricao_Tecnica && Valor_Atributo.Valor_Numerico == 0;
                    }
                    return Valor_Atributo.Omitir_Descricao_Tecnica;
                }
            }
            public string Valor_Literal
            {
                get
                {
                    if (Valor_Atributo == null)
                    {
                        return string.Empty;
                    }
                    // Texto values are shown as their literal text.
                    if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                    {
                        return Valor_Atributo.Valor_Literal;
                    }
                    else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                    {
                        // The "N" format uses the current culture's group separator and decimal
                        // mark, while TAG uses the invariant culture.
                        return Valor_Atributo.Valor_Numerico.ToString("N" + Atributo.Precisao_Decimais);
                    }
                    else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                    {
                        if (Valor_Atributo.Produto != null)
                        {
                            return Valor_Atributo.Produto.Codigo;
                        }
                        return Valor_Atributo.Valor_Literal;
                    }
                    return string.Empty;
                }
            }
            public string Texto_Para_Formar_Codigo
            {
                get
                {
                    string sTexto = string.Empty;
                    if (Valor_Atributo != null)
                    {
                        // A value's own formation text takes priority over the text derived from
                        // the attribute type.
                        if (Valor_Atributo.Possui_Texto_Formacao_Codigo)
                        {
                            sTexto = Valor_Atributo.Texto_Formacao_Codigo.Trim();
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                        {
                            sTexto = Valor_Atributo.Valor_Literal.Trim();
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                        {
                            sTexto = Valor_Atributo.Valor_Numerico.ToString("N" + Atributo.Precisao_Decimais);
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                        {
                            // na fórmula de código o produto entra pelo código do cadastro (prod_bar__code)
                            if (Valor_Atributo.Produto != null)
                            {
                                sTexto = Valor_Atributo.Produto.Codigo;
                            }
                            else
                            {
                                sTexto = Valor_Atributo.Valor_Literal.Trim();
                            }
                        }
                    }
                    return sTexto;
                }
            }
            public string Texto_Para_Formar_Descricao
            {
                get
                {
                    string sTexto = string.Empty;
                    if (Valor_Atributo != null)
                    {
                        if (Valor_Atributo.Possui_Texto_Formacao_Descricao)
                        {
                            sTexto = Valor_Atributo.Texto_Formacao_Descricao.Trim();
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Texto)
                        {
                            sTexto = Valor_Atributo.Valor_Literal.Trim();
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                        {
                            sTexto = Valor_Atributo.Valor_Numerico.ToString("N" + Atributo.Precisao_Decimais);
                        }
                        else if (Atributo.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                        {
                            // na fórmula de descrição o produto entra pela descrição do cadastro (prod_desc)
                            if (Valor_Atributo.Produto != null)
                            {
                                sTexto = Valor_Atributo.Produto.Descricao;
                            }
                            else
                            {
                                sTexto = Valor_Atributo.Valor_Literal.Trim();
                            }
                        }
                    }
                    return sTexto;
                }
            }
        }
        public class clsApuracao
        {
            public clsApuracao(bool apurado)
            {
                Apurado = apurado;
            }
            public string Formula_Codigo { get; set; } = string.Empty;
            public string Formula_Descricao { get; set; } = string.Empty;
            public string Codigo_Final { get; set; } = string.Empty;
            public string Descricao_Final { get; set; } = string.Empty;
            public string Descricao_Tecnica { get; set; } = string.Empty;
            /// <summary>
            /// A rota de produção escolhida para a TAG deste produto, apurada em Apurar().
            /// </summary>
            public Gerador_Rota.clsRota_Escolhida Rota { get; set; } = new Gerador_Rota.clsRota_Escolhida();

            /// <summary>
            /// Indica se o método Apurar foi executado.
            /// Enquanto esta propriedade for falsa, as propriedades da classe estão vazias, ou possuem valores provisórios.
            /// </summary>
            public bool Apurado { get; private set; }
            #region Itens da estrutura do produto

            public List<Item> Itens = new List<Item>();

            /// <summary>
            /// Os itens marcados como linha à parte.
            /// </summary>
            public List<Item> Itens_Linha_A_Parte
            {
                get
                {
                    return Itens.Where(x => x.GridCol_Linha_A_Parte).ToList();
                }
            }

            /// <summary>
            /// Confere se algum item da estrutura ficou com quantidade zero, que é quando o gerador não possuía regra de quantidade para os produtos selecionados.
            /// Os itens marcados como linha à parte são excluídos da conferência, pois eles não compõem a ficha técnica nem o custo do produto.
            /// </summary>
            /// <returns>
            /// Nulo caso todos os itens tenham quantidade maior que zero, ou uma exceção descrevendo os itens com quantidade zero caso contrário.
            /// </returns>
            public Exception Validar_Quantidades()
            {
                // Negative quantities are rejected along with zero.
                var oItens = Itens.Where(x => x.GridCol_Linha_A_Parte == false && x.GridCol_Quantidade <= 0).ToList();
                if (oItens.Count == 0)
                {
                    return null;
                }
                StringBuilder sb = new StringBuilder();
                if (oItens.Count == 1)
                {
                    sb.AppendLine("1 item da estrutura está com quantidade zero, e o produto não pode ser gerado assim:");
                }
                else
                {
                    sb.AppendLine(string.Format("{0} itens da estrutura estão com quantidade zero, e o produto não pode ser gerado assim:", oItens.Count));
                }
                sb.AppendLine();
                foreach (var oItem in oItens)
                {
                    sb.AppendLine("- " + oItem.GridCol_Origem_Atributo_Nome + ": " + oItem.GridCol_Codigo + " " + oItem.GridCol_Descricao + " (" + oItem.GridCol_UN + ")");
                }
                sb.AppendLine();
                sb.Append("A quantidade de cada item é calculada pelas regras do gerador. Confira as medidas informadas. Se estiverem certas, peça a quem configura o gerador para incluir a regra de quantidade destes itens.");
                return new MensagemInformativa_Exception(sb.ToString());
            }

            /// <summary>
            /// Os itens desta apuração, fora os de linha à parte, agrupados pelo produto.
            /// </summary>
            public List<Item_Resumido> Itens_Resumidos
            {
                get
                {
                    List<Item_Resumido> oLista = new List<Item_Resumido>();
                    foreach (var oItem in Itens.Where(x => x.GridCol_Linha_A_Parte == false))
                    {
                        // Items are grouped by product key. The unit price comes from the first
                        // item of each product, and later items only add quantity. Items of 2 at 5
                        // and 3 at 7 for one product give 5 at 5, a subtotal of 25.
                        Item_Resumido oItem_Resumido = oLista.FirstOrDefault(x => x.GridCol_Prod_Pkey == oItem.GridCol_Prod_Pkey);
                        if (oItem_Resumido == null)
                        {
                            oItem_Resumido = new Item_Resumido();
                            oItem_Resumido.GridCol_Prod_Pkey = oItem.GridCol_Prod_Pkey;
                            oItem_Resumido.GridCol_Quantidade = oItem.GridCol_Quantidade;
                            oItem_Resumido.GridCol_Unitario = oItem.GridCol_Unitario_Final;
                            oLista.Add(oItem_Resumido);
                        }
                        else
                        {
                            oItem_Resumido.GridCol_Quantidade += oItem.GridCol_Quantidade;
                        }
                    }
                    return oLista;
                }
            }

            /// <summary>
            /// Item de estrutura apurado para um produto.
            /// </summary>
            public class Item
            {
                public int GridCol_Origem_gratr_id { get; set; } = int.MinValue;
                public string GridCol_Origem_Atributo_Nome { get; set; } = string.Empty;
                public int GridCol_Origem_gratv_id { get; set; } = int.MinValue;
                public string GridCol_Prod_Pkey { get; set; } = string.Empty;
                public string GridCol_Codigo { get; set; } = string.Empty;
                public string GridCol_Descricao { get; set; } = string.Empty;
                public string GridCol_UN { get; set; } = string.Empty;
                public decimal GridCol_Quantidade { get; set; }
                public decimal GridCol_Unitario_Inicial { get; set; }
                private decimal myUnitarioFinal;
                public decimal GridCol_Unitario_Final
                {
                    get
                    {
                        return myUnitarioFinal;
                    }
                    set
                    {
                        myUnitarioFinal = value;
                        // The discount is a percentage of the initial price: initial 100 and final
                        // 80 give 20. With an initial price of 0 the discount is 0, which avoids
                        // dividing by zero.
                        myPercentualDesconto = GridCol_Unitario_Inicial != 0 ? (1 - (value / GridCol_Unitario_Inicial)) * 100 : 0;
                    }
                }
                private decimal myPercentualDesconto;
                /// <summary>
                /// Percentual de desconto do unitário final sobre o unitário inicial.
                /// </summary>
                public decimal GridCol_Percentual_Desconto
                {
                    get
                    {
                        return myPercentualDesconto;
                    }
                    set
                    {
                        myPercentualDesconto = value;
                        // This is the inverse: 20% on an initial 100 gives 80. Set the initial
                        // price first, since both setters read it.
                        myUnitarioFinal = GridCol_Unitario_Inicial * (1 - (value / 100));
                    }
                }
                /// <summary>
                /// O custo total deste item.
                /// </summary>
                public decimal GridCol_SubTotal
                {
                    get
                    {
                        return GridCol_Quantidade * GridCol_Unitario_Final;
                    }
                }
                /// <summary>
                /// Indica que o item sai em uma linha à parte, em vez de aparecer nas linhas da mercadoria.
                /// Os itens marcados ficam de fora do custo do produto gerado, da Ficha Técnica e da conferência de quantidades.
                /// </summary>
                public bool GridCol_Linha_A_Parte { get; set; }
                /// <summary>
                /// A descrição do destino do item.
                /// </summary>
                public string GridCol_Destino
                {
                    get
                    {
                        return GridCol_Linha_A_Parte ? "Linha à parte" : "Estrutura";
                    }
                }
                /// <summary>
                /// O total do item se ele entrar no custo do produto, que é zero para a linha à parte.
                /// </summary>
                public decimal GridCol_SubTotal_Produto
                {
                    get
                    {
                        return GridCol_Linha_A_Parte ? 0 : GridCol_SubTotal;
                    }
                }
                public string GridCol_Observacoes { get; set; } = string.Empty;
            }
            /// <summary>
            /// Produto da estrutura agrupado, somando a quantidade de todos os itens da estrutura com o mesmo produto.
            /// </summary>
            public class Item_Resumido
            {
                public string GridCol_Prod_Pkey { get; set; } = string.Empty;
                public decimal GridCol_Quantidade { get; set; }
                public decimal GridCol_Unitario { get; set; }
                /// <summary>
                /// O custo total deste item.
                /// </summary>
                public decimal GridCol_SubTotal
                {
                    get
                    {
                        return GridCol_Quantidade * GridCol_Unitario;
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
