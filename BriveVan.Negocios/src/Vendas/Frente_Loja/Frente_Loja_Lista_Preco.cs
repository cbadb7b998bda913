/*
 * Backs a storefront price lookup against the database. Preparar loads the price-formation setup
 * for the current branch, customer and document, keeps the usable price lists, and loads the
 * payment conditions, the suggested list and two yes/no parameters. Buscar, Formar_Preco,
 * Carregar_Saldos and Carregar_Foto then serve the search grid and the selected product's detail.
 * Buscar checks the requested list against Listas, so Preparar has to run first; Validar_Escolha
 * reads Modo_Serie, which stays false until Preparar runs. Each database method opens its own
 * connection when none is given, closes only that one, and returns failures as an Exception value
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Estoque.Resumo_Saldos;
using BriveVan.Global;
using BriveVan.Objetos;
using Resumo_Saldos = BriveVan.Negocios.Estoque.Resumo_Saldos.Resumo_Saldos;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    //*** CONSULTA DE PREÇO DO FRENTE DE LOJA ***
    public class Frente_Loja_Lista_Preco
    {
        public enum eNatureza
        {
            Ambos = 0,
            Produtos = 1,
            Servicos = 2
        }

        public class Condicao
        {
            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;

            public override string ToString() { return Nome; }
        }

        public class Preco_Final
        {
            public Venda_Lista_Preco Lista { get; set; }
            public decimal Preco_Lista { get; set; }
            public decimal Acrescimo { get; set; }
            public decimal Preco { get; set; }
        }

        public class Saldo
        {
            public string Almoxarifado { get; set; } = string.Empty;
            public decimal Disponivel { get; set; }
            public decimal Empenhado { get; set; }
        }

        public const int cntLIMITE_PADRAO = 500;

        public static readonly int[] Limites = { 100, 500, 1000, 2000, 0 };

        public string Filial_ID { get; set; } = string.Empty;
        public string Cliente_ID { get; set; } = string.Empty;
        /// <summary>
        /// Passed with Filial_ID and Cliente_ID into every Venda_Formacao_Preco built by _Formacao.
        /// </summary>
        public Venda_Formacao_Preco.eDocumento Documento { get; set; } = Venda_Formacao_Preco.eDocumento.Pedido;

        public List<Venda_Lista_Preco> Listas { get; private set; } = new();
        public List<Condicao> Condicoes { get; private set; } = new();
        /// <summary>
        /// Keeps 1 until Preparar picks a list.
        /// </summary>
        public int Lista_Sugerida { get; private set; } = 1;
        /// <summary>
        /// Set from ESTOQUE_MODO_NUM_SERIE in Preparar; when true, Validar_Escolha rejects items
        /// not marked as an order.
        /// </summary>
        public bool Modo_Serie { get; private set; }

        //*** PARÂMETRO QUE TRAVA A LISTA DE PREÇO ESCOLHIDA
        public bool Lista_Travada { get; private set; } = false;

        //*** CARREGA PARÂMETROS E OPÇÕES DE LISTA E CONDIÇÃO

        public Exception Preparar(ConexaoSqlClient objConexao = null)
        {
            // Marks the connection as owned by this call, so the finally block closes it and
            // leaves a caller's connection open.
            var _bFl_Interno = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    _bFl_Interno = true;
                }

                // A configuration failure is returned at once, and Listas and Condicoes keep their
                // earlier values.
                Exception exRetorno = _Formacao(objConexao, out var objFormacao);
                if (exRetorno != null)
                    return exRetorno;

                // Contract lists (the customer's) are kept only when a customer is set.
                Listas = objFormacao.Listas.Where(l => l.Tipo != Venda_Lista_Preco.eTipo.Contrato || !Cliente_ID.IsNullOrWhiteSpace()).ToList();
                // Fires when filtering leaves nothing, for example when every active list is a
                // contract list and no customer is set.
                if (Listas.Count == 0)
                    return new MensagemInformativa_Exception("Nenhuma lista de preço está disponível. Confira as listas ativas no painel de parâmetros.");

                var cmd = new Stored_Procedure("sp_Negocios_Frente_Loja_Lista_Preco_Preparar");
                cmd.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : Cliente_ID.Trim());

                objConexao.Carregar_Stored_Procedure(cmd);

                // The first result table holds the payment conditions, with both columns trimmed.
                Condicoes = cmd.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => new Condicao { ID = r["Condicao_ID"].ToString().Trim(), Nome = r["Nome"].ToString().Trim() }).ToList();

                // The second table must have at least one row; if it is empty, the indexer throws
                // and the catch returns that exception.
                int iLista_Cliente = Convert.ToInt32(cmd.Retorno_DataSet.Tables[1].Rows[0]["Lista_Cliente"]);
                // The customer's list wins only if it is one of the kept lists. For example, 3 is
                // kept when Listas has list 3; otherwise the first non-contract list is used, or
                // the only list even if it is a contract. If there are two or more lists and all
                // are contracts, First throws, and the exception is returned.
                Lista_Sugerida = iLista_Cliente > 0 && Listas.Any(l => l.Numero == iLista_Cliente) ? iLista_Cliente : Listas.First(l => l.Tipo != Venda_Lista_Preco.eTipo.Contrato || Listas.Count == 1).Numero;

                // Only the exact value "1" after trimming turns the mode on; a null or missing
                // value falls back to "0" or empty and reads as false.
                Modo_Serie = (clsParametro.Pegar(objConexao, "ESTOQUE_MODO_NUM_SERIE", "0").Valor ?? string.Empty).ToString().Trim() == "1";
                Lista_Travada = (clsParametro.Pegar(objConexao, "ERP_FL_LISTA_PRECO_TRAVADA", "0").Valor ?? string.Empty).ToString().Trim() == "1";

                return null;
            }
            catch (Exception exRetorno)
            {
                return exRetorno;
            }
            finally
            {
                // Closes only an owned connection that is still open, on success, early return or
                // exception.
                if (_bFl_Interno && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //*** LISTA DE TODOS OS PRODUTOS QUE ACEITAM VENDA, COM O PREÇO NA TABELA ESCOLHIDA
        //*** E O ESTOQUE DA FILIAL: A ENCOMENDA É DECIDIDA NO DOCUMENTO, NÃO AQUI

        public Exception Buscar(string sTexto, eNatureza natureza, int iLista, int iLimite, out DataTable produtos, out bool bHa_Mais, ConexaoSqlClient objConexao = null)
        {
            produtos = null;
            bHa_Mais = false;
            var _bFl_Interno = false;

            try
            {
                // Checked before any connection is opened; with an empty Listas every list number
                // fails here.
                if (!Listas.Any(l => l.Numero == iLista))
                    return new MensagemInformativa_Exception(string.Format("A lista de preço {0} não está disponível nesta filial.", iLista));

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    _bFl_Interno = true;
                }

                string sTextoBusca = (sTexto ?? string.Empty).Trim();

                var cmd = new Stored_Procedure("sp_Negocios_Frente_Loja_Lista_Preco_Buscar");
                // An empty search text is sent as an empty string; any other text goes through
                // wildcard escaping first.
                cmd.Adicionar_Parametro("@texto", SqlDbType.VarChar, sTextoBusca == string.Empty ? string.Empty : _Texto_Busca(sTextoBusca));
                cmd.Adicionar_Parametro("@prod_service", SqlDbType.Bit, natureza == eNatureza.Ambos ? DBNull.Value : natureza == eNatureza.Servicos);
                cmd.Adicionar_Parametro("@site", SqlDbType.Char, (Filial_ID ?? string.Empty).Trim());
                cmd.Adicionar_Parametro("@lista", SqlDbType.Int, iLista);
                cmd.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : Cliente_ID.Trim());
                // Negative limits are sent as 0, the no-limit case.
                cmd.Adicionar_Parametro("@limite", SqlDbType.Int, iLimite < 0 ? 0 : iLimite);

                objConexao.Carregar_Stored_Procedure(cmd);

                var dt = cmd.Retorno_DataSet.Tables[0];
                // For example, with iLimite 500 and 501 rows returned, bHa_Mais becomes true and
                // the 501st row is dropped. If 500 or fewer rows come back, the table is returned
                // as is.
                if (iLimite > 0 && dt.Rows.Count > iLimite)
                {
                    //*** PEDIU UMA LINHA A MAIS PARA SABER SE HÁ POSSIBILIDADE DE MAIS RESULTADOS

                    bHa_Mais = true;
                    dt.Rows.RemoveAt(dt.Rows.Count - 1);
                    // Commits the removal so the returned table has no pending changes.
                    dt.AcceptChanges();
                }

                produtos = dt;

                return null;
            }
            catch (Exception exRetorno)
            {
                return exRetorno;
            }
            finally
            {
                if (_bFl_Interno && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //*** PREÇO FINAL: TABELA ESCOLHIDA + ACRÉSCIMO DA CONDIÇÃO DE PAGAMENTO

        public Exception Formar_Preco(string sProduto_ID, int iLista, string sCondicao_ID, out Preco_Final preco, ConexaoSqlClient objConexao = null)
        {
            preco = null;
            var _bFl_Interno = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    _bFl_Interno = true;
                }

                // Loads a fresh setup on every call, so changes to Filial_ID, Cliente_ID or
                // Documento after Preparar affect the price here but not Listas.
                Exception exRetorno = _Formacao(objConexao, out var objFormacao);
                if (exRetorno != null)
                    return exRetorno;

                exRetorno = objFormacao.Formar(sProduto_ID, iLista, out var objPreco);
                if (exRetorno != null)
                    return exRetorno;

                // The condition's percentage is fetched apart from the list price and applied in
                // the next step.
                exRetorno = Venda_Formacao_Preco.Pegar_Acrescimo_Condicao(objConexao, sCondicao_ID, out decimal dPercentual);
                if (exRetorno != null)
                    return exRetorno;

                // Returns the price with the surcharge and gives the surcharge amount on its own,
                // so both can be shown.
                decimal dPreco = objFormacao.Aplicar_Acrescimo(objPreco, dPercentual, out decimal dValor_Acrescimo);

                // Preco_Lista is the price before the surcharge, and Preco is the price after it.
                preco = new Preco_Final { Lista = objPreco.Lista, Preco_Lista = objPreco.Preco, Acrescimo = dValor_Acrescimo, Preco = dPreco };

                return null;
            }
            catch (Exception exRetorno)
            {
                return exRetorno;
            }
            finally
            {
                if (_bFl_Interno && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //*** SALDOS POR ALMOXARIFADO, PARA O DETALHE DO PRODUTO SELECIONADO

        public Exception Carregar_Saldos(string sProduto_ID, out List<Saldo> saldos, ConexaoSqlClient objConexao = null)
        {
            // Starts as an empty list, so a blank product or an early error return still gives the
            // caller a non-null list.
            saldos = new List<Saldo>();
            var _bFl_Interno = false;

            try
            {
                // A blank product returns success with no saldos and no database access.
                if (sProduto_ID.IsNullOrWhiteSpace())
                    return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    _bFl_Interno = true;
                }

                var objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = sProduto_ID.Trim() };
                var objResumo = new Resumo_Saldos(GlobalUtil.Sessao.Sessao_Atual, objConexao, objProduto);

                Exception exRetorno = objResumo.Carregar_Saldo_Estoque();
                if (exRetorno != null)
                    return exRetorno;

                // Sorted by available balance, largest first, with warehouse names trimmed.
                saldos = objResumo.Saldos_Estoque.OrderByDescending(s => s.Col_Saldo_Disponivel).Select(s => new Saldo
                {
                    Almoxarifado = s.Col_Almoxarifado_Nome.Trim(),
                    Disponivel = s.Col_Saldo_Disponivel,
                    Empenhado = s.Col_Saldo_Empenhado
                }).ToList();

                return null;
            }
            catch (Exception exRetorno)
            {
                return exRetorno;
            }
            finally
            {
                if (_bFl_Interno && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //*** FOTO DO PRODUTO SELECIONADO, CARREGADA SOB DEMANDA

        public Exception Carregar_Foto(string sProduto_ID, out byte[] foto, ConexaoSqlClient objConexao = null)
        {
            foto = null;
            var _bFl_Interno = false;
            // Filled by Pegar_Imagens but not passed back; only the main image reaches the caller.
            byte[] imagem_Secundaria = null;

            try
            {
                if (sProduto_ID.IsNullOrWhiteSpace())
                    return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    _bFl_Interno = true;
                }

                var objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = sProduto_ID.Trim() };
                objProduto.Pegar_Imagens(out foto, out imagem_Secundaria);
                // A zero-length image becomes null, so callers need to check only for null.
                if (foto != null && foto.Length == 0)
                    foto = null;

                return null;
            }
            catch (Exception exRetorno)
            {
                return exRetorno;
            }
            finally
            {
                if (_bFl_Interno && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //*** COM O CONTROLE POR NÚMERO DE SÉRIE, O PRODUTO DA LISTA SÓ ENTRA COMO ENCOMENDA

        public Exception Validar_Escolha(string sProduto_ID, bool bEncomenda)
        {
            // Works only on in-memory state, with no database access.
            if (sProduto_ID.IsNullOrWhiteSpace())
                return new MensagemInformativa_Exception("Escolha um produto na lista.");

            // With serial control on, a product picked from the list is accepted only when it is
            // flagged as an order.
            if (Modo_Serie && !bEncomenda)
                return new MensagemInformativa_Exception("Com o controle por número de série, o produto da lista de preço só vai para a venda como encomenda. Marque a encomenda no documento ou informe o número de série no item.");

            return null;
        }

        //*** CONFIGURAÇÃO DE FORMAÇÃO DE PREÇO DA FILIAL, DO CLIENTE E DO DOCUMENTO

        private Exception _Formacao(ConexaoSqlClient objConexao, out Venda_Formacao_Preco formacao)
        {
            // Built with the current branch, customer and document, and the configuration is
            // loaded before it is returned.
            formacao = new Venda_Formacao_Preco(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Filial_ID = Filial_ID, Cliente_ID = Cliente_ID, Documento = Documento };
            return formacao.Carregar_Configuracao();
        }

        //*** TEXTO DO USUÁRIO VIRA PADRÃO LIKE: ESCAPA CARACTERES CURINGA E DEPOIS APLICA A
        //*** BUSCA INTELIGENTE DE ACENTOS

        private static string _Texto_Busca(string sTexto)
        {
            // "[" has to be escaped first, because the next two replacements add brackets. For
            // example, "50%" becomes "50[%]"; if "[" were escaped afterwards, it would become
            // "50[[]%]".
            string sBase = sTexto
                .Replace("[", "[[]")
                .Replace("%", "[%]")
                .Replace("_", "[_]");

            // The escaped text is then made into the accent-insensitive pattern that is sent as
            // @texto.
            return Funcoes.BancoDados.Sql.Pegar_Acento_Inteligente_WHERE_SQL(sBase);
        }
    }
}
