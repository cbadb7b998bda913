/*
 * Represents one node of a product structure tree, either wrapping a technical-sheet item or, when
 * that item is null, the root. Besides tree position, the node carries product data and costs from
 * which quantity-times-cost totals are derived. Alterar_Quantidade changes the stored quantity of
 * the wrapped item inside its own transaction. It logs the change with the item's code, its parent
 * products and an optional note. Errors come back as a returned Exception.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Estrutura_Item : ClasseBaseConexao
    {
        private clsProduto_Ficha_Tecnica_Item myProduto_Ficha_Tecnica_Item;

        /// <summary>
        /// Depth is the number of dots in Classificacao: "1.2.3" gives 2 and an empty string gives
        /// 0.
        /// </summary>
        public int Nivel {
            get
            {
                return this.Classificacao.Count(f => f == '.');
            }
        }

        /// <summary>
        /// A node is the root exactly when it was built without a technical-sheet item.
        /// </summary>
        public bool Eh_Root {
            get
            {
                return this.myProduto_Ficha_Tecnica_Item == null;
            }
        }
        /// <summary>
        /// True only when Produto_Fal3_Pkey equals this one fixed code; any other value, including
        /// empty, gives false.
        /// </summary>
        public bool Produto_Eh_Descartavel {
            get
            {
                return this.Produto_Fal3_Pkey == "01999999";
            }
        }
        /// <summary>
        /// Each total multiplies a quantity by a unit cost, for example Quantidade_Recursiva 4 ×
        /// Produto_Custo_Reposicao 2.5 = 10. The recursive totals use the quantity accumulated
        /// through the tree, the unitary ones below use the item's own quantity.
        /// </summary>
        public double Total_Custo_Reposicao_Recursivo {
            get
            {
                return this.Quantidade_Recursiva * this.Produto_Custo_Reposicao;
            }
        }
        public double Total_Custo_Medio_Recursivo {
            get
            {
                return this.Quantidade_Recursiva * this.Produto_Custo_Medio;
            }
        }
        public double Total_Custo_Ultima_Entrada_Recursivo {
            get
            {
                return this.Quantidade_Recursiva * this.Produto_Custo_Ultima_Entrada;
            }
        }
        public double Total_Custo_Reposicao_Unitario {
            get
            {
                return this.Quantidade_Unitaria * this.Produto_Custo_Reposicao;
            }
        }
        public double Total_Custo_Medio_Unitario {
            get
            {
                return this.Quantidade_Unitaria * this.Produto_Custo_Medio;
            }
        }
        public double Total_Custo_Ultima_Entrada_Unitario {
            get
            {
                return this.Quantidade_Unitaria * this.Produto_Custo_Ultima_Entrada;
            }
        }
        public clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item {
            get
            {
                return this.myProduto_Ficha_Tecnica_Item;
            }
        }

        public string Classificacao_Pai { get; set; } = string.Empty;
        public string Classificacao { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey_Pai { get; set; } = string.Empty;
        public int Nivel_Considerando_Fantasma { get; set; } = int.MinValue;
        public bool Eh_Estrutura_Online { get; set; } = false;
        public bool Eh_Fantasma { get; set; } = false;
        public int Ordem { get; set; } = int.MinValue;
        public string Prmo_Pai { get; set; } = string.Empty;
        public double Quantidade_Recursiva { get; set; } = 0;
        public double Quantidade_Unitaria { get; set; } = 0;
        public string Produto_Pkey { get; set; } = string.Empty;
        public string Produto_Prmo_Pkey { get; set; } = string.Empty;
        public string Produto_Fal3_Pkey { get; set; } = string.Empty;
        public bool Produto_Eh_Servico { get; set; } = false;
        public bool Produto_Eh_Ativo { get; set; } = false;
        public bool Possui_Filhos { get; set; } = false;
        public string Produto_Codigo { get; set; } = string.Empty;
        public string Produto_Descricao { get; set; } = string.Empty;
        public string Produto_UN { get; set; } = string.Empty;
        public double Produto_Lead_Time { get; set; } = double.MinValue;
        public double Produto_Custo_Reposicao { get; set; } = 0;
        public double Produto_Custo_Medio { get; set; } = 0;
        public double Produto_Custo_Ultima_Entrada { get; set; } = 0;
        public string Util_Observacoes { get; set; } = string.Empty;
        public bool Util_Selecionado { get; set; } = false;


        /// <summary>
        /// Construtor da nova entidade, utilizando à sessão e do item de origem do BD
        /// </summary>
        /// <param name="objSessao">Sessão (obrigatório)</param>
        /// <param name="Produto_Ficha_Tecnica_Item">Objeto (Nulo, caso o item for Root)</param>
        public Estrutura_Item(clsSessao objSessao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao)
        {
            this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }
        public Estrutura_Item(clsSessao objSessao, string sString_Conexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, sString_Conexao)
        {
            this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }
        public Estrutura_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, objConexao)
        {
            this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }

        /// <summary>
        /// Returns null when nothing changed or the update succeeded, otherwise the caught
        /// exception.
        /// </summary>
        public Exception Alterar_Quantidade(double dNova_Quantidade, string sObservacoes_Complemento)
        {
            bool bTransacao_Local_Criada = false;

            try
            {
                #region Validar conexão
                //1) Atualiza caso não estiver setado OU estiver com conexão fechada
                if (this.myProduto_Ficha_Tecnica_Item.Conexao == null || this.myProduto_Ficha_Tecnica_Item.Conexao.Estado_Conexao == ConnectionState.Closed)
                {
                    // The wrapped item is pointed at this instance's connection, so its load and
                    // later reads run on the same connection as the update.
                    this.myProduto_Ficha_Tecnica_Item.Conexao = this.myConexao;
                }
                #endregion

                #region 2) Carregando o item atual
                if (!this.myProduto_Ficha_Tecnica_Item.Carregado)
                {
                    this.myProduto_Ficha_Tecnica_Item.Carregar();
                }
                #endregion

                #region 3) Detecta se possui mudanças. Caso contrário, por borrachagem encerra a rotina.
                // Exact double comparison: when the value already matches, nothing is written or
                // logged.
                if (this.myProduto_Ficha_Tecnica_Item.Quantidade == dNova_Quantidade)
                {
                    return null;
                }
                #endregion

                #region 4) Carrega o Produto/Ficha no qual está sendo alterado
                // Only Codigo and Descricao are loaded, which is all the log message and event
                // details use.
                clsProduto oProduto_Alterado_pkey = new clsProduto(this.mySessao, this.myConexao);
                oProduto_Alterado_pkey.ID = this.myProduto_Ficha_Tecnica_Item.Produto_ID;
                oProduto_Alterado_pkey.Carregar_Atributo(oProduto_Alterado_pkey, "Codigo");
                oProduto_Alterado_pkey.Carregar_Atributo(oProduto_Alterado_pkey, "Descricao");

                string sPkey_Origem = string.Empty;
                string sDesc_Origem = string.Empty;

                // Parent codes and descriptions are joined with " | ". For parents A and B the
                // loop builds " | A | B", and the TrimStart below turns it into "A | B"; with no
                // parents, both stay empty.
                List<clsProduto> lista_pai = this.myProduto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Pegar_Produto_Pai();
                foreach (clsProduto pai in lista_pai)
                {
                    clsProduto pai_completo = new clsProduto(this.mySessao, this.myConexao);
                    pai_completo.ID = pai.ID;
                    pai_completo.Carregar_Atributo(pai_completo, "Codigo");
                    pai_completo.Carregar_Atributo(pai_completo, "Descricao");

                    sPkey_Origem = sPkey_Origem + " | " + pai_completo.Codigo.Trim();
                    sDesc_Origem = sDesc_Origem + " | " + pai_completo.Descricao.Trim();
                }

                sPkey_Origem = sPkey_Origem.TrimStart(' ', '|');
                sDesc_Origem = sDesc_Origem.TrimStart(' ', '|');
                #endregion

                #region 4) Montando o LOG do evento
                string sObservacoes_Evento;

                // The message is built before the update, so "de" shows the old quantity still
                // held by the in-memory item.
                sObservacoes_Evento = $"Alterou quantidade do item [{oProduto_Alterado_pkey.Codigo.Trim()}] - [{oProduto_Alterado_pkey.Descricao.Trim()}] de {this.myProduto_Ficha_Tecnica_Item.Quantidade} para {dNova_Quantidade}";
                if (!sObservacoes_Complemento.IsNullOrWhiteSpace())
                {
                    sObservacoes_Evento = sObservacoes_Evento + " - " + sObservacoes_Complemento;
                }
                #endregion

                #region 5) Atualizando a quantidade atual
                Stored_Procedure oStored = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Item_Alterar_Quantidade");
                // A non-GUID item ID throws here, before the transaction starts, and is returned
                // by the catch without a rollback.
                oStored.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myProduto_Ficha_Tecnica_Item.ID), false);
                oStored.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dNova_Quantidade, false);

                // A new transaction is opened here after all reads, and the flag tells the catch
                // that a rollback is needed.
                this.myConexao.Transacao_Begin();
                bTransacao_Local_Criada = true;

                // 1) Atualizando quantidade na BD
                this.myConexao.Executar_Stored_Procedure(oStored);

                // 2) Registrar LOG na Segurança
                GlobalUtil.Seguranca.Registrar_Evento(
                    this.myConexao,
                    eEventos.Ficha_Tecnica_Alterar_Qtde,
                    "BriveVan.Negocios.Producao.Estrutura.Estrutura_Item.Alterar_Quantidade",
                    sPkey_Origem,
                    sDesc_Origem,
                    sObservacoes_Evento,
                    null,
                    new KeyValuePair<string, string>("Código", oProduto_Alterado_pkey.Codigo.Trim()),
                    new KeyValuePair<string, string>("Descrição", oProduto_Alterado_pkey.Descricao.Trim())
                );

                this.myConexao.Transacao_Commit(false);
                // The in-memory quantity changes only after a successful commit, so after a
                // failure it still matches the database.
                this.myProduto_Ficha_Tecnica_Item.Quantidade = dNova_Quantidade;
                #endregion

                return null;
            }
            catch (Exception ex)
            {
                // A rollback happens only if the transaction was opened here; failures before that
                // point return without touching the connection.
                if (this.myConexao != null)
                {
                    if (bTransacao_Local_Criada)
                    {
                        this.myConexao.Transacao_Rollback();
                    }
                }
                return ex;
            }
        }

    }
}
