/*
 * Represents one node of a product structure tree, wrapping an optional ficha técnica line along
 * with quantities, costs and classification data that its callers fill in. Cost totals are
 * computed on each read from the quantity and unit-cost properties, so they reflect the latest
 * values set. Alterar_Quantidade is the only database write: it loads the wrapped line if needed,
 * writes the new quantity and an audit event in one transaction, and updates the in-memory
 * quantity only after the commit.
 */
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
namespace BriveVan.Negocios.Producao.Estrutura
{
    public class Estrutura_Item : ClasseBaseConexao
    {

        /// <summary>
        /// Null for the root node; Eh_Root and Produto_Ficha_Tecnica_Item both read this field.
        /// </summary>
        clsProduto_Ficha_Tecnica_Item myProduto_Ficha_Tecnica_Item;


        /// <summary>
        /// Depth is the count of dots in Classificacao, so "1" gives 0, "1.4.2" gives 2, and an
        /// empty string also gives 0.
        /// </summary>
        public int Nivel { get { return Classificacao.Count(f => f == '.'); } }

        public bool Eh_Estrutura_Online { get; set; } = false;
        public bool Eh_Root { get { return myProduto_Ficha_Tecnica_Item == null; } }
        public bool Eh_Fantasma { get; set; } = false;
        public decimal Quantidade_Recursiva { get; set; } = 0;
        public decimal Quantidade_Unitaria { get; set; } = 0;
        /// <summary>
        /// True only when Produto_Fal3_Pkey equals this exact literal; there is no separate flag to
        /// set.
        /// </summary>
        public bool Produto_Eh_Descartavel { get { return Produto_Fal3_Pkey == "01999999"; } }
        public bool Produto_Eh_Servico { get; set; } = false;
        public bool Produto_Eh_Ativo { get; set; } = false;
        public bool Possui_Filhos { get; set; } = false;
        public decimal Produto_Custo_Reposicao { get; set; } = 0;
        public decimal Produto_Custo_Medio { get; set; } = 0;
        public decimal Produto_Custo_Ultima_Entrada { get; set; } = 0;
        /// <summary>
        /// The recursive totals multiply by Quantidade_Recursiva, and the unitary ones below by
        /// Quantidade_Unitaria; for example 2.5 × cost 4 gives 10. Both quantities default to 0, so
        /// every total reads 0 until a caller sets them.
        /// </summary>
        public decimal Total_Custo_Reposicao_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Reposicao; } }
        public decimal Total_Custo_Medio_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Medio; } }
        public decimal Total_Custo_Ultima_Entrada_Recursivo { get { return Quantidade_Recursiva * Produto_Custo_Ultima_Entrada; } }
        public decimal Total_Custo_Reposicao_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Reposicao; } }
        public decimal Total_Custo_Medio_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Medio; } }
        public decimal Total_Custo_Ultima_Entrada_Unitario { get { return Quantidade_Unitaria * Produto_Custo_Ultima_Entrada; } }
        public bool Util_Selecionado { get; set; } = false;

        public clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item { get { return myProduto_Ficha_Tecnica_Item; } }


        public string Classificacao_Pai { get; set; } = string.Empty;
        public string Classificacao { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey { get; set; } = string.Empty;
        public string Classificacao_Prod_Pkey_Pai { get; set; } = string.Empty;
        /// <summary>
        /// Nivel_Considerando_Fantasma and Ordem start at int.MinValue, and Produto_Lead_Time at
        /// -1, so an unset value can be told apart from a real zero.
        /// </summary>
        public int Nivel_Considerando_Fantasma { get; set; } = int.MinValue;
        public int Ordem { get; set; } = int.MinValue;
        public string Prmo_Pai { get; set; } = string.Empty;
        public string Produto_Pkey { get; set; } = string.Empty;
        public string Produto_Prmo_Pkey { get; set; } = string.Empty;
        public string Produto_Fal3_Pkey { get; set; } = string.Empty;
        public string Produto_Codigo { get; set; } = string.Empty;
        public string Produto_Descricao { get; set; } = string.Empty;
        public string Produto_UN { get; set; } = string.Empty;
        public decimal Produto_Lead_Time { get; set; } = -1;


        public string Util_Observacoes { get; set; } = string.Empty;


        /// <summary>
        /// The three constructors differ only in how the base class gets its connection; each
        /// stores the given line, and null makes the node a root.
        /// </summary>
        public Estrutura_Item(clsSessao objSessao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao)
        {
            myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }


        public Estrutura_Item(clsSessao objSessao, string sString_Conexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, sString_Conexao)
        {
            myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }


        public Estrutura_Item(clsSessao objSessao, ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica_Item Produto_Ficha_Tecnica_Item) : base(objSessao, objConexao)
        {
            myProduto_Ficha_Tecnica_Item = Produto_Ficha_Tecnica_Item;
        }



        /// <summary>
        /// Returns the failure instead of throwing, and returns null on success or when the
        /// quantity is unchanged. The node must not be a root, since the first step reads the
        /// wrapped line.
        /// </summary>
        public Exception Alterar_Quantidade(decimal dNova_Quantidade, string sObservacoes_Complemento)
        {
            bool bTransacao = false;
            try
            {
                // Lends this object's connection to the line when it has none or its connection is
                // closed, so the load below can run.
                if (myProduto_Ficha_Tecnica_Item.Conexao == null || myProduto_Ficha_Tecnica_Item.Conexao.Estado_Conexao == ConexaoSqlClient.eConexao_Estado.Fechada)
                {
                    myProduto_Ficha_Tecnica_Item.Conexao = myConexao;
                }
                if (!myProduto_Ficha_Tecnica_Item.Carregado) { myProduto_Ficha_Tecnica_Item.Carregar(); }
                // Exits before any query or log entry when the stored quantity already matches.
                if (myProduto_Ficha_Tecnica_Item.Quantidade == dNova_Quantidade) { return null; }



                clsProduto objProduto = new clsProduto(mySessao, myConexao);
                objProduto.Pkey = myProduto_Ficha_Tecnica_Item.Produto_ID;
                objProduto.Carregar_Atributo(objProduto, new string[] { "Codigo" });
                objProduto.Carregar_Atributo(objProduto, new string[] { "Descricao" });


                string sProdutos_Pai_Codigo = string.Empty;
                string sProdutos_Pai_Descricao = string.Empty;
                // Collects each parent product's code and description as " | A | B"; the TrimStart
                // calls below remove the leading separator to give "A | B", and leave empty
                // strings when there is no parent.
                foreach (clsProduto objProdutoPai in myProduto_Ficha_Tecnica_Item.Produto_Ficha_Tecnica.Pegar_Produto_Pai())
                {
                    clsProduto objProdutoTemp = new clsProduto(mySessao, myConexao);
                    objProdutoTemp.Pkey = objProdutoPai.Pkey;
                    objProdutoTemp.Carregar_Atributo(objProdutoTemp, new string[] { "Codigo" });
                    objProdutoTemp.Carregar_Atributo(objProdutoTemp, new string[] { "Descricao" });


                    sProdutos_Pai_Codigo += " | " + objProdutoTemp.Codigo.Trim();
                    sProdutos_Pai_Descricao += " | " + objProdutoTemp.Descricao.Trim();
                }
                sProdutos_Pai_Codigo = sProdutos_Pai_Codigo.TrimStart(new char[] { ' ', '|' });
                sProdutos_Pai_Descricao = sProdutos_Pai_Descricao.TrimStart(new char[] { ' ', '|' });
                string sLog_Observacoes = String.Format("Alterou quantidade do item [{0}] - [{1}] de {2} para {3}", objProduto.Codigo.Trim(), objProduto.Descricao.Trim(),
                                                                                                                     myProduto_Ficha_Tecnica_Item.Quantidade, dNova_Quantidade);
                // The caller's complement is appended after " - " only when it has visible text.
                if (!sObservacoes_Complemento.IsNullOrWhiteSpace())
                {
                    sLog_Observacoes += " - " + sObservacoes_Complemento;
                }


                //Salvar
                Stored_Procedure objSP_Update = new Stored_Procedure("sp_Negocios_Producao_Estrutura_Item_Alterar_Quantidade");

                // Guid.Parse throws FormatException here if the line ID is not a GUID; that
                // happens before the transaction starts, so the catch does not roll back.
                objSP_Update.Adicionar_Parametro("@prmi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProduto_Ficha_Tecnica_Item.ID), false);
                objSP_Update.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dNova_Quantidade, false);
                // From here on bTransacao tells the catch block that a rollback is needed.
                myConexao.Transacao_Begin();
                bTransacao = true;
                myConexao.Executar_Stored_Procedure(objSP_Update);

                // The audit event runs on the same connection inside the transaction, so the
                // quantity change and its log are committed or rolled back together.
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                    myConexao,
                    eEventos.Ficha_Tecnica_Alterar_Qtde,
                    "BriveVan.Negocios.Producao.Estrutura.Estrutura_Item.Alterar_Quantidade",
                    sProdutos_Pai_Codigo,
                    sProdutos_Pai_Descricao,
                    sLog_Observacoes,
                    null,
                    new KeyValuePair<string, string>("Código", objProduto.Codigo.Trim()),
                    new KeyValuePair<string, string>("Descrição", objProduto.Descricao.Trim()));

                myConexao.Transacao_Commit(false);
                // The in-memory quantity changes only after the commit, so a failed save leaves
                // the object showing the stored value.
                myProduto_Ficha_Tecnica_Item.Quantidade = dNova_Quantidade;
                return null;
            }
            catch (Exception err)
            {
                if (myConexao != null) { if (bTransacao) { myConexao.Transacao_Rollback(); } }
                return err;
            }
        }
    }
}
