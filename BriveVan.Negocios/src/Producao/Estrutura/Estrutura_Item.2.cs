/*
 * Estrutura_Item wraps one clsProduto_Ficha_Tecnica_Item as a node of a product structure tree.
 * Alongside it, the node carries its classification, product data, two quantities and three cost
 * figures, and cost totals are computed on each read as quantity times cost. Its one method,
 * Alterar_Quantidade, saves a new quantity for the wrapped item. It first makes sure the item has
 * a usable connection and is loaded, then returns early when the quantity is unchanged. Otherwise
 * it builds a log text naming the product and its parents, and runs the update and the event
 * record in one transaction. Failures are returned as an Exception value rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Negocios.Producao;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Estrutura_Item : ClasseBaseConexao
    {
        #region ATRIBUTOS
        public string Classificacao_Pai { get; set; } = string.Empty;
        public string Classificacao { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey_Pai { get; set; } = string.Empty;
        /// <summary>
        /// Starts at Int32.MinValue, not zero, so code reading it has to check for that value
        /// before treating it as a level.
        /// </summary>
        public int Nivel_Considerando_Fantasma { get; set; } = Int32.MinValue;

        public bool Eh_Estrutura_Online { get; set; } = false;

        public string Produto_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Counts the dots in Classificacao on every read, so "1.2.3" gives 2 and an empty
        /// classification gives 0.
        /// </summary>
        public int Nivel { get { return this.Classificacao.Count(f => f == '.'); } }

        public bool Eh_Fantasma { get; set; } = false;

        public int Ordem { get; set; } = Int32.MinValue;

        public string Prmo_Pai { get; set; } = string.Empty;

        public string Produto_Prmo_Pkey { get; set; } = string.Empty;

        public string Produto_Fal3_Pkey { get; set; } = string.Empty;

        /// <summary>
        /// True when the constructor received a null item; on such a node Alterar_Quantidade cannot
        /// reach the item, so it returns the resulting exception instead of saving.
        /// </summary>
        public bool Eh_Root { get { return myProduto_Ficha_Tecnica_Item == null; } }

        public bool Produto_Eh_Servico { get; set; } = false;

        /// <summary>
        /// Compares Produto_Fal3_Pkey with one fixed key, exactly and with no trimming, so a key
        /// padded with spaces does not match.
        /// </summary>
        public bool Produto_Eh_Descartavel { get { return this.Produto_Fal3_Pkey == "01999999"; } }


        public bool Produto_Eh_Ativo { get; set; } = false;


        public bool Possui_Filhos { get; set; } = false;


        public string Produto_Codigo { get; set; } = string.Empty;

        public string Produto_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Starts at decimal.MinValue rather than zero, so an unassigned lead time can be told
        /// apart from a real zero.
        /// </summary>
        public decimal Produto_Lead_Time { get; set; } = decimal.MinValue;



        private decimal _Quantidade_Recursiva = 0;
        public decimal Quantidade_Recursiva
        {
            get { return _Quantidade_Recursiva; }
            set { _Quantidade_Recursiva = value; }
        }


        private decimal _Quantidade_Unitaria = 0;
        public decimal Quantidade_Unitaria
        {
            get { return _Quantidade_Unitaria; }
            set { _Quantidade_Unitaria = value; }
        }


        public string Produto_UN { get; set; } = string.Empty;


        private decimal _Produto_Custo_Reposicao = 0;
        public decimal Produto_Custo_Reposicao
        {
            get { return _Produto_Custo_Reposicao; }
            set { _Produto_Custo_Reposicao = value; }
        }


        private decimal _Produto_Custo_Medio = 0;
        public decimal Produto_Custo_Medio
        {
            get { return _Produto_Custo_Medio; }
            set { _Produto_Custo_Medio = value; }
        }


        private decimal _Produto_Custo_Ultima_Entrada = 0;
        public decimal Produto_Custo_Ultima_Entrada
        {
            get { return _Produto_Custo_Ultima_Entrada; }
            set { _Produto_Custo_Ultima_Entrada = value; }
        }




        /// <summary>
        /// Recursive totals use Quantidade_Recursiva; for example, 2.5 times a cost of 4 gives 10.
        /// They are not stored, so they follow any later change to quantity or cost.
        /// </summary>
        public decimal Total_Custo_Reposicao_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Reposicao; } }
        public decimal Total_Custo_Medio_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Medio; } }
        public decimal Total_Custo_Ultima_Entrada_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Ultima_Entrada; } }



        /// <summary>
        /// Same products as above, but using Quantidade_Unitaria instead of the recursive quantity.
        /// </summary>
        public decimal Total_Custo_Reposicao_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Reposicao; } }
        public decimal Total_Custo_Medio_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Medio; } }
        public decimal Total_Custo_Ultima_Entrada_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Ultima_Entrada; } }


        public string Util_Observacoes { get; set; } = string.Empty;

        public bool Util_Selecionado { get; set; } = false;

        /// <summary>
        /// Set only by the constructors and exposed read-only, so a node stays tied to the same
        /// item for its whole life.
        /// </summary>
        private clsProduto_Ficha_Tecnica_Item myProduto_Ficha_Tecnica_Item = null;
        public clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item { get { return myProduto_Ficha_Tecnica_Item; } }
        #endregion ATRIBUTOS
        #region CONSTRUTOR
        /// <summary>
        /// The three constructors differ only in how the base class gets its connection; each one
        /// stores the item as given, including null.
        /// </summary>
        public Estrutura_Item(clsSessao objSessao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao) { this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item; }
        public Estrutura_Item(clsSessao objSessao, string sString_Conexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, sString_Conexao) { this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item; }
        public Estrutura_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, objConexao) { this.myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item; }
        #endregion CONSTRUTOR
        #region MÉTODOS


        /// <summary>
        /// Returns null both when the quantity is saved and when it was already equal; on any
        /// failure it returns the caught exception instead of throwing.
        /// </summary>
        public Exception Alterar_Quantidade(decimal dNova_Quantidade, string sObservacoes_Complemento)
        {
            bool bTransacao_Iniciada = false;

            try
            {
                //Garanto que esta classe possui um objeto válido de conexão
                if ((this.myProduto_Ficha_Tecnica_Item.Conexao == null) || (this.myProduto_Ficha_Tecnica_Item.Conexao.Estado_Conexao == System.Data.ConnectionState.Closed))
                    this.myProduto_Ficha_Tecnica_Item.Conexao = this.myConexao;

                //Carrego os dados do item em questão
                if (this.myProduto_Ficha_Tecnica_Item.Carregado == false)
                {
                    this.myProduto_Ficha_Tecnica_Item.Carregar();
                }

                // This is an exact decimal comparison, and 2.0 equals 2.00. When the values match,
                // nothing is written and no event is logged.
                if (this.myProduto_Ficha_Tecnica_Item.Quantidade == dNova_Quantidade)
                    return null; //Não houve alteração


                //-----------------------------------------------------------------------------------

                clsProduto objProduto = new clsProduto(this.mySessao, this.myConexao) { Pkey = this.myProduto_Ficha_Tecnica_Item.Produto_ID };

                objProduto.Carregar_Atributo(objProduto, "Codigo");
                objProduto.Carregar_Atributo(objProduto, "Descricao");

                string sPai_Codigo = string.Empty;
                string sPai_Descricao = string.Empty;

                // Each parent is reloaded as a new clsProduto carrying only its code and
                // description.
                List<clsProduto> oPais = this.myProduto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Pegar_Produto_Pai();

                //Monto a string de Endereços dos Pais
                foreach (clsProduto prodPai in oPais)
                {
                    clsProduto objProduto_Pai = new clsProduto(this.mySessao, this.myConexao) { Pkey = prodPai.Pkey };

                    objProduto_Pai.Carregar_Atributo(objProduto_Pai, "Codigo");
                    objProduto_Pai.Carregar_Atributo(objProduto_Pai, "Descricao");

                    // With parents A and B this builds " | A | B", and TrimStart below turns it
                    // into "A | B". With no parents both strings stay empty.
                    sPai_Codigo += " | " + objProduto_Pai.Codigo.Trim();
                    sPai_Descricao += " | " + objProduto_Pai.Descricao.Trim();
                }

                sPai_Codigo = sPai_Codigo.TrimStart(' ', '|');
                sPai_Descricao = sPai_Descricao.TrimStart(' ', '|');

                //-----------------------------------------------------------------------------------

                string sObservacoes = string.Format("Alterou quantidade do item [{0}] - [{1}] de {2} para {3}", objProduto.Codigo.Trim(), objProduto.Descricao.Trim(), this.myProduto_Ficha_Tecnica_Item.Quantidade, dNova_Quantidade);

                if (!sObservacoes_Complemento.IsNullOrWhiteSpace())
                    sObservacoes += " - " + sObservacoes_Complemento;

                //-----------------------------------------------------------------------------------

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Item_Alterar_Quantidade");
                // Guid.Parse throws if the item ID is not a GUID; that happens before the
                // transaction begins, so the catch has nothing to roll back.
                objStored.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myProduto_Ficha_Tecnica_Item.ID));
                objStored.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dNova_Quantidade);

                // All reads happen before this point, so the transaction holds only the update and
                // the event record. The flag is set immediately after, so the catch rolls back
                // only a transaction that was actually begun.
                myConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                // The stored procedure and the event registration run inside the same transaction,
                // so if either one fails, both are rolled back together.
                this.myConexao.Executar_Stored_Procedure(objStored);
                
                //Registrar LOG de alteração
                GlobalUtil.Seguranca.Registrar_Evento(this.myConexao, eEventos.Ficha_Tecnica_Alterar_Qtde, "BriveVan.Negocios.Producao.Estrutura.Estrutura_Item.Alterar_Quantidade", sPai_Codigo, sPai_Descricao, sObservacoes, null, new KeyValuePair<string, string>("Código", objProduto.Codigo.Trim()), new KeyValuePair<string, string>("Descrição", objProduto.Descricao.Trim()));

                myConexao.Transacao_Commit(false);
                // The in-memory quantity changes only after the commit, so after a failure the
                // object still holds the value that remains in the database.
                this.myProduto_Ficha_Tecnica_Item.Quantidade = dNova_Quantidade;

                return null;
            }
            catch (Exception oErro)
            {
                // Errors raised before the transaction begins, such as during loading or GUID
                // parsing, are returned with nothing to undo.
                if (this.myConexao != null && bTransacao_Iniciada)
                    this.myConexao.Transacao_Rollback();

                return oErro;
            }
        }

        #endregion MÉTODOS
    } //CLASSE: Estrutura_Item
}
