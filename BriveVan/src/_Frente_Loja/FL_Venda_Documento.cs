using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Frente_Loja;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;

#pragma warning disable CS1591
#pragma warning disable CS0108

namespace BriveVan._Frente_Loja
{
    /// <summary>
    /// Visão polimórfica de um documento comercial do tipo 'venda' — pedido ou orçamento —
    /// no sentido do caixa da Frente de Loja. Uma coberta fina sobre os métodos
    /// aplicáveis tanto a pedido quanto a orçamento.
    /// </summary>
    public abstract class FL_Venda_Documento
    {
        /// <summary>
        /// Devolve se é um orçamento, para onde for preciso saber isso.
        /// </summary>
        public abstract bool Orcamento { get; }

        /// <summary>Rótulo do tipo de documento, em formato humano.</summary>
        public abstract string Nome { get; }

        /// <summary>
        /// A parte comum do documento — cliente, filial, operação, condição, quem vende.
        /// </summary>
        public abstract IVenda_Cabecalho Cabecalho { get; }

        /// <summary>
        /// Os avisos do estado atual: o que foi pulado numa troca, o que a reprecificação ajustou.
        /// O caixa mostra ao operador.
        /// </summary>
        public abstract List<string> Avisos { get; }

        /// <summary>
        /// Em quantos itens o documento está.
        /// </summary>
        public abstract int Quantidade_Itens { get; }

        /// <summary>
        /// This returns the common item view of a stack item or draft. The object must be of this
        /// document's item type.
        /// </summary>
        public abstract IVenda_Item Item(object item);

        // A NEGOCIAÇÃO. O título aplica as duas regras da negociação: a troca de
        // filial e a de cliente, que protegem o preço, e a recomposição do item
        // com o desconto e o acréscimo devolvidos ao preço do cadastro para a
        // casa do operador compor de novo. O que é específico da UI, como o
        // rateio do desconto e a simulação datada, a coberta apresenta sobre as
        // peças que o título oferece, no próprio lugar em que roda.

        /// <summary>
        /// Troca a filial do documento pela troca certa da unidade. O caixa chama
        /// antes de carregar quem vende, isto é, vendedor, tabela de preço e
        /// prazo, porque carregá-los antes marcaria o caminho novo como recém-feito.
        /// </summary>
        /// <param name="troca">saída. Os avisos da troca e as mudanças de preço que ela traria</param>
        /// <param name="objConexao">conexão de conta do caixa. Quando passada, é a que manda na gravação</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Definir_Filial(string sFilial_ID, out Troca troca, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// Troca o cliente do documento pela troca certa da unidade. O caixa chama por
        /// último, antes de gravar.
        /// </summary>
        /// <param name="troca">saída. Os avisos da troca e as mudanças de preço que ela traria</param>
        /// <param name="objConexao">conexão de conta do caixa. Quando passada, é a que manda na gravação</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Definir_Cliente(string sCliente_ID, out Troca troca, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// Confirma no cabeçalho a troca pendente.
        /// </summary>
        /// <param name="bReprecificar">se reprecifica pela condição de pagamento</param>
        /// <param name="avisos">saída. Avisos sobre o que não se carregou na troca</param>
        /// <param name="objConexao">conexão de conta do caixa. Quando passada, é a que manda na gravação</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Confirmar_Troca(bool bReprecificar, out List<string> avisos, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// Anota a data de emissão, pela casa de manutenção, como na tela.
        /// </summary>
        public abstract Exception Definir_Emissao(DateTime dEmissao);

        /// <summary>
        /// Anota a operação fiscal, pela casa de manutenção.
        /// </summary>
        /// <param name="avisos">saída</param>
        public abstract Exception Definir_Tipo_Movimento(string sTipo_Movimento_ID, out List<string> avisos);

        /// <summary>
        /// Anota o vendedor. O caixa manda o número e a chave.
        /// </summary>
        public abstract Exception Definir_Vendedor(int iVendedor, string sVendedor_ID);

        /// <summary>
        /// Anota a condição de pagamento pela casa de manutenção, e a reprecificação
        /// pede à parte.
        /// </summary>
        /// <param name="avisos">saída</param>
        public abstract Exception Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos);

        /// <summary>
        /// Anota frete, seguro e despesas, em reais, pela casa de manutenção, como
        /// na tela.
        /// </summary>
        public abstract Exception Definir_Valores(decimal dFrete, decimal dSeguro, decimal dDespesas, out List<string> avisos);

        /// <summary>
        /// Reprecificação, pela condição de pagamento, podendo só simular.
        /// </summary>
        /// <param name="mudancas">saída. Os itens cujo preço muda</param>
        public abstract Exception Reprecificar_Pela_Condicao(bool bSimular, out List<Mudanca> mudancas, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// Ratear, ou substituir, o valor do desconto entre os itens, em proporção.
        /// </summary>
        /// <param name="resultado">saída. O resultado do rateio</param>
        public abstract Exception Ratear_Desconto_Itens(decimal dValor, bool bSubstituir, out Venda_Desconto.Resultado_Rateio resultado);

        /// <summary>Anota o desconto do total, por percentual ou por valor, pela casa de manutenção, como na tela.</summary>
        public abstract Exception Definir_Desconto_Cabecalho(bool bPercentual, decimal dDesconto, out List<string> avisos);

        /// <summary>Anota a série fiscal no cabeçalho do documento. Vazia tira a série.</summary>
        public abstract void Definir_Serie(string sSerie_ID);

        /// <summary>Carrega os tipos de movimento válidos para o documento comercial.</summary>
        public abstract Exception Tipos_Movimento(out DataTable dtTipos, ConexaoSqlClient objConexao);

        /// <summary>Totalizações do documento.</summary>
        public abstract Exception Totais(out Venda_Totais totais, ConexaoSqlClient objConexao);

        /// <summary>Acréscimo da condição de pagamento.</summary>
        public abstract Exception Acrescimo_Condicao(out decimal dAcrescimo, ConexaoSqlClient objConexao);

        /// <summary>As linhas da grade de itens, reduzidas.</summary>
        public abstract Exception Grade_Itens_Reduzida(out List<Venda_Grade_Item> linhas);

        /// <summary>Exclui o item, pela casa de manutenção.</summary>
        public abstract Exception Remover_Item(object item);

        // Os itens. Cada item do documento é tratado como um rascunho, do mesmo modo que a
        // tela, que edita o PedidoItem e o OrcamentoItem:
        // acrescentar, aplicar o preço, aplicar o desconto e só, ao confirmar,
        // incluir na pilha.

        /// <summary>
        /// Monta um item novo do produto. Não mexe na pilha.
        /// </summary>
        /// <param name="sProduto_ID">o produto, pelo ID</param>
        /// <param name="rascunho">saída. O item pronto para ser definido e alterado</param>
        /// <param name="objConexao">a conexão que o caixa usa, para a busca do produto</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Novo_Item(Frente_Loja_Perfil perfil, string sProduto_ID, out object rascunho, ConexaoSqlClient objConexao);

        /// <summary>Abre o rascunho de um item que já está na pilha para fazer a edição.</summary>
        public abstract Exception Editar_Item(object item, out object rascunho);

        /// <summary>As listas de preço, na conexão do caixa.</summary>
        public abstract Exception Listas_Preco(out List<Venda_Lista_Preco> listas, ConexaoSqlClient objConexao);

        /// <summary>
        /// Aplica no rascunho o preço da lista indicada.
        /// </summary>
        public abstract Exception Aplicar_Preco(object rascunho, int? iLista, ConexaoSqlClient objConexao);

        /// <summary>
        /// Em que forma entra o valor do desconto do item.
        /// </summary>
        public enum eDesconto
        {
            /// <summary>
            /// Underlying values are implicit (0, 1, 2). Only the switch in Definir_Desconto_Item
            /// gives them meaning.
            /// </summary>
            Percentual,
            Valor_Unidade,
            Unitario,
        }

        /// <summary>
        /// Aplica um desconto no rascunho do item.
        /// </summary>
        /// <param name="rascunho">o item</param>
        /// <param name="entrada">em que forma entra o valor</param>
        /// <param name="dValor">o valor, no sentido da forma</param>
        /// <param name="objConexao">a conexão que o caixa usa, para a busca da política</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Definir_Desconto_Item(object rascunho, eDesconto entrada, decimal dValor, ConexaoSqlClient objConexao);

        /// <summary>
        /// O desconto do item em percentual. O caixa lê de volta depois de aplicar.
        /// </summary>
        public abstract decimal Percentual_Desconto_Item(object rascunho);

        /// <summary>Se o preço do item é de contrato. O caixa escolhe a política do desconto.</summary>
        public abstract bool Preco_Contrato(object rascunho);

        /// <summary>
        /// O primeiro item do documento com o produto, ou null.
        /// </summary>
        public abstract object Item_Do_Produto(string sProduto_ID);

        /// <summary>
        /// Acrescenta o item à pilha, com validação e restrição comercial.
        /// </summary>
        /// <param name="rascunho">o item a incluir</param>
        /// <param name="restricoes">saída. restrições da validação</param>
        /// <param name="alertas">saída. alerta não bloqueante</param>
        /// <param name="objConexao">a conexão que o caixa usa, para a inclusão</param>
        /// <returns>erro, null se o serviço der certo</returns>
        public abstract Exception Incluir_Item(object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao);

        /// <summary>
        /// Põe o rascunho no lugar de um item repetido da pilha.
        /// </summary>
        public abstract Exception Substituir_Item(object repetido, object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao);

        // Ciclo: incluir, alterar, validar, salvar.

        /// <summary>
        /// Aplica ao item o rascunho editado.
        /// </summary>
        /// <param name="item">o item a ser alterado</param>
        /// <param name="restricoes">saída. restrições da validação</param>
        /// <param name="alertas">saída. alerta não bloqueante</param>
        /// <param name="objConexao">a conexão que o caixa usa, para a alteração</param>
        public abstract Exception Alterar_Item(object item, object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao);

        /// <summary>
        /// Altera o cabeçalho do documento pela ação dada.
        /// </summary>
        public abstract void Alterar(Action<IVenda_Cabecalho> alteracao);

        /// <summary>
        /// This sets the carrier, using the caller's connection when one is given.
        /// </summary>
        public abstract Exception Definir_Transportadora(string sTransportadora_ID, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// This sets the freight type by its code, using the caller's connection when one is given.
        /// </summary>
        public abstract Exception Definir_Tipo_Frete(string sCodigo, ConexaoSqlClient objConexao = null);

        /// <summary>
        /// This is the installment editor for the current document.
        /// </summary>
        public abstract IVenda_Duplicatas_Edicao Duplicatas { get; }

        /// <summary>
        /// This is the extra WHERE fragment the engine gives for the customer search of this
        /// document type.
        /// </summary>
        public abstract string Busca_Cliente_WHERE { get; }

        /// <summary>
        /// This checks the whole document. Blocking problems come back in restricoes, and
        /// non-blocking ones in alertas.
        /// </summary>
        public abstract Exception Validar(out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao);

        /// <summary>
        /// This writes the document. autorizacoes holds the restrictions from Validar that the
        /// caller has allowed.
        /// </summary>
        public abstract Exception Salvar(List<clsRestricoes_Item> autorizacoes, ConexaoSqlClient objConexao);

        // O QUE SÓ UM DOS TIPOS TEM. Para o outro, os valores daqui são literais
        // e caem no vazio, sem aviso algum. O caixa, portanto, escolhe pelo tipo
        // antes de os usar.

        /// <summary>
        /// Devolve se o documento tem validade. Exclusiva do orçamento, no caixa.
        /// </summary>
        public virtual bool Tem_Validade { get { return false; } }

        /// <summary>
        /// Validade do orçamento, como texto livre. No pedido devolve vazio e é ignorado.
        /// </summary>
        public virtual string Validade { get { return string.Empty; } }

        /// <summary>
        /// Anota a validade do orçamento. Em pedido não faz nada.
        /// </summary>
        public virtual void Definir_Validade(string sValidade) { }

        /// <summary>Devolve se o item aceita número de série. Só no pedido.</summary>
        public virtual bool Aceita_Serie { get { return false; } }

        /// <summary>Devolve o número de série de um item da pilha. Vazio onde não se aplica.</summary>
        public virtual string Serie(object item) { return string.Empty; }

        /// <summary>
        /// Anota o número de série de um item da pilha. Onde não se aplica não faz nada.
        /// </summary>
        public virtual void Definir_Serie_Item(object item, string sSerie) { }

        /// <summary>
        /// O item da pilha com o número de série dado, ou null.
        /// </summary>
        public virtual object Item_Da_Serie(string sSerie) { return null; }

        /// <summary>
        /// Mudança de preço de um item.
        /// </summary>
        public class Mudanca
        {
            /// <summary>
            /// The default is the empty string, so an unset label is never null.
            /// </summary>
            public string Produto { get; set; } = string.Empty;
            public decimal Unitario_Antes { get; set; }
            public decimal Unitario_Depois { get; set; }
        }

        /// <summary>
        /// Resultado de uma troca de filial ou de cliente.
        /// </summary>
        public class Troca
        {
            /// <summary>
            /// Both lists start empty, so a Troca built here never exposes a null list.
            /// </summary>
            public List<string> Avisos { get; set; } = new List<string>();
            public List<Mudanca> Mudancas { get; set; } = new List<Mudanca>();
            /// <summary>
            /// This is copied from the engine. It stays false when the engine returns no result.
            /// </summary>
            public bool Pede_Reprecificacao { get; set; }
        }
    }

    /// <summary>
    /// Coberta polimórfica sobre Venda_Documento&lt;TItem&gt;.
    /// </summary>
    /// <typeparam name="TItem">tipo público do item, PedidoItem ou OrcamentoItem</typeparam>
    public abstract class FL_Venda_Documento<TItem> : FL_Venda_Documento where TItem : class
    {
        /// <summary>
        /// This is set once in the constructor. In the subclasses it is the same object exposed as
        /// Pedido or Orcamento_Venda.
        /// </summary>
        protected readonly Venda_Documento<TItem> myDocumento;

        /// <summary>
        /// This is the subclass's stack list, used for counting.
        /// </summary>
        protected abstract List<TItem> Itens { get; }

        /// <summary>
        /// The subclasses pass the same object they keep in their own typed property. Both
        /// references therefore always point to one document.
        /// </summary>
        protected FL_Venda_Documento(Venda_Documento<TItem> documento)
        {
            this.myDocumento = documento;
        }

        /// <summary>
        /// The count comes from the subclass's stack list, so it reflects items already included,
        /// not open drafts.
        /// </summary>
        public override int Quantidade_Itens
        {
            get { return this.Itens.Count; }
        }

        public override Exception Definir_Filial(string sFilial_ID, out Troca troca, ConexaoSqlClient objConexao = null)
        {
            // The engine-shaped result is converted by _Troca before it reaches the caller.
            Venda_Documento<TItem>.Troca_Cabecalho troca_motor;
            // The output is built even when erro is not null, so troca is always a usable object.
            // Check erro before acting on its warnings or price changes.
            Exception erro = myDocumento.Definir_Filial(sFilial_ID, out troca_motor, objConexao);
            troca = _Troca(troca_motor);
            return erro;
        }

        public override Exception Definir_Cliente(string sCliente_ID, out Troca troca, ConexaoSqlClient objConexao = null)
        {
            Venda_Documento<TItem>.Troca_Cabecalho troca_motor;
            Exception erro = myDocumento.Definir_Cliente(sCliente_ID, out troca_motor, objConexao);
            troca = _Troca(troca_motor);
            return erro;
        }

        public override Exception Confirmar_Troca(bool bReprecificar, out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            return myDocumento.Confirmar_Troca(bReprecificar, out avisos, objConexao);
        }

        public override Exception Definir_Emissao(DateTime dEmissao)
        {
            // The header setters in this group always pass a null connection to the engine. Unlike
            // Definir_Filial or Definir_Cliente, they offer no caller connection.
            return myDocumento.Definir_Emissao(dEmissao, null);
        }

        public override Exception Definir_Tipo_Movimento(string sTipo_Movimento_ID, out List<string> avisos)
        {
            return myDocumento.Definir_Tipo_Movimento(sTipo_Movimento_ID, out avisos, null);
        }

        public override Exception Definir_Vendedor(int iVendedor, string sVendedor_ID)
        {
            return myDocumento.Definir_Vendedor(iVendedor, sVendedor_ID, null);
        }

        public override Exception Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos)
        {
            return myDocumento.Definir_Condicao_Pagamento(sCondicao_ID, out avisos, null);
        }

        public override Exception Definir_Valores(decimal dFrete, decimal dSeguro, decimal dDespesas, out List<string> avisos)
        {
            return myDocumento.Definir_Valores(dFrete, dSeguro, dDespesas, out avisos, null);
        }

        public override Exception Definir_Desconto_Cabecalho(bool bPercentual, decimal dDesconto, out List<string> avisos)
        {
            return myDocumento.Definir_Desconto_Cabecalho(bPercentual, dDesconto, out avisos, null);
        }

        public override Exception Tipos_Movimento(out DataTable dtTipos, ConexaoSqlClient objConexao)
        {
            return myDocumento.Tipos_Movimento(out dtTipos, objConexao);
        }

        public override Exception Reprecificar_Pela_Condicao(bool bSimular, out List<Mudanca> mudancas, ConexaoSqlClient objConexao = null)
        {
            // The options are fixed here: list 0, with the discount kept. The caller can only
            // choose between simulating and applying.
            Venda_Documento<TItem>.Opcoes_Reprecificacao opcoes = new Venda_Documento<TItem>.Opcoes_Reprecificacao()
            {
                Lista = 0,
                Manter_Desconto = true,
            };

            // The engine list still holds unchanged entries. _Mudancas filters them out.
            List<Venda_Documento<TItem>.Mudanca_Preco> mudancas_motor;
            Exception erro = myDocumento.Reprecificar(opcoes, bSimular, out mudancas_motor, objConexao);
            mudancas = _Mudancas(mudancas_motor);
            return erro;
        }

        public override Exception Ratear_Desconto_Itens(decimal dValor, bool bSubstituir, out Venda_Desconto.Resultado_Rateio resultado)
        {
            // The fixed true and the null connection are always what the engine receives here. The
            // caller chooses only the value and whether to replace.
            return myDocumento.Ratear_Desconto_Itens(dValor, bSubstituir, true, out resultado, null);
        }

        public override Exception Totais(out Venda_Totais totais, ConexaoSqlClient objConexao)
        {
            return myDocumento.Totais(out totais, objConexao);
        }

        public override Exception Acrescimo_Condicao(out decimal dAcrescimo, ConexaoSqlClient objConexao)
        {
            return myDocumento.Acrescimo_Condicao(out dAcrescimo, objConexao);
        }

        public override Exception Grade_Itens_Reduzida(out List<Venda_Grade_Item> linhas)
        {
            return myDocumento.Grade_Itens_Reduzida(out linhas, null);
        }

        public override Exception Editar_Item(object item, out object rascunho)
        {
            TItem item_aberto;
            // The cast throws InvalidCastException for an item of the other document type. A null
            // item passes the cast as null.
            Exception erro = myDocumento.Editar_Item((TItem)item, out item_aberto);
            rascunho = item_aberto;
            return erro;
        }

        public override Exception Listas_Preco(out List<Venda_Lista_Preco> listas, ConexaoSqlClient objConexao)
        {
            return myDocumento.Listas_Preco(out listas, objConexao);
        }

        public override Exception Aplicar_Preco(object rascunho, int? iLista, ConexaoSqlClient objConexao)
        {
            // The list number is passed through as is, null included.
            return myDocumento.Aplicar_Preco((TItem)rascunho, iLista, objConexao);
        }

        public override Exception Definir_Desconto_Item(object rascunho, eDesconto entrada, decimal dValor, ConexaoSqlClient objConexao)
        {
            Venda_Documento<TItem>.eEntrada_Desconto motor;
            // The mapping goes by name, so reordering eDesconto does not change it. Any value
            // other than Percentual or Valor_Unidade, including an out-of-range cast integer, is
            // treated as Unitario.
            switch (entrada)
            {
                case eDesconto.Percentual: motor = Venda_Documento<TItem>.eEntrada_Desconto.Percentual; break;
                case eDesconto.Valor_Unidade: motor = Venda_Documento<TItem>.eEntrada_Desconto.Valor_Unidade; break;
                default: motor = Venda_Documento<TItem>.eEntrada_Desconto.Unitario; break;
            }

            // The draft cast throws InvalidCastException for an item of the other document type.
            return myDocumento.Definir_Desconto_Item((TItem)rascunho, motor, dValor, objConexao);
        }

        public override decimal Percentual_Desconto_Item(object rascunho)
        {
            return myDocumento.Percentual_Desconto_Item((TItem)rascunho);
        }

        public override bool Preco_Contrato(object rascunho)
        {
            return myDocumento.Preco_Contrato((TItem)rascunho);
        }

        public override object Item_Do_Produto(string sProduto_ID)
        {
            // This returns the first match in the engine's order, or null when the product is not
            // in the stack.
            return myDocumento.Itens_Do_Produto(sProduto_ID).FirstOrDefault();
        }

        public override Exception Incluir_Item(object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao)
        {
            TItem ja_na_pilha;
            // The engine's output item is discarded. Callers that need the existing item look it
            // up with Item_Do_Produto.
            return myDocumento.Incluir_Item((TItem)rascunho, out ja_na_pilha, out restricoes, out alertas, objConexao);
        }

        public override Exception Substituir_Item(object repetido, object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao)
        {
            TItem no_lugar;
            // The item the engine reports as placed is discarded. Callers keep their own reference
            // to the draft.
            return myDocumento.Substituir_Item((TItem)repetido, (TItem)rascunho, out no_lugar, out restricoes, out alertas, objConexao);
        }

        public override Exception Alterar_Item(object item, object rascunho, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao)
        {
            return myDocumento.Alterar_Item((TItem)item, (TItem)rascunho, out restricoes, out alertas, objConexao);
        }

        public override Exception Definir_Transportadora(string sTransportadora_ID, ConexaoSqlClient objConexao = null)
        {
            return myDocumento.Definir_Transportadora(sTransportadora_ID, objConexao);
        }

        public override Exception Definir_Tipo_Frete(string sCodigo, ConexaoSqlClient objConexao = null)
        {
            return myDocumento.Definir_Tipo_Frete(sCodigo, objConexao);
        }

        public override IVenda_Duplicatas_Edicao Duplicatas
        {
            // The document itself serves as the installment editor, so edits made through it act
            // on this same document.
            get { return myDocumento; }
        }

        public override string Busca_Cliente_WHERE
        {
            get { return myDocumento.Busca_Cliente_Complemento_WHERE_Documento(); }
        }

        private Troca _Troca(Venda_Documento<TItem>.Troca_Cabecalho troca_motor)
        {
            // With no engine result, the caller still gets a Troca with empty lists and
            // Pede_Reprecificacao false.
            if (troca_motor == null)
                return new Troca();

            // Avisos and Mudancas are replaced by empty lists when the engine sends null. This
            // keeps the rule that a Troca never carries a null list.
            return new Troca()
            {
                Avisos = (troca_motor.Avisos != null) ? troca_motor.Avisos : new List<string>(),
                Pede_Reprecificacao = troca_motor.Pede_Reprecificacao,
                Mudancas = this._Mudancas(troca_motor.Mudancas),
            };
        }

        private List<Mudanca> _Mudancas(List<Venda_Documento<TItem>.Mudanca_Preco> mudancas_motor)
        {
            // A null list from the engine maps to an empty list, so callers of Troca.Mudancas and
            // Reprecificar_Pela_Condicao never receive null.
            if (mudancas_motor == null)
                return new List<Mudanca>();

            // Only engine entries flagged Muda become a Mudanca, so unchanged items never reach
            // the operator. The label is the trimmed code and description joined by " - ", so code
            // " 123 " and description "Parafuso " give "123 - Parafuso". Each m.Item must be of
            // this document's item type, or the cast inside Item throws InvalidCastException.
            return mudancas_motor
                .Where(m => m.Muda)
                .Select(m => new Mudanca()
                {
                    Produto = this.Item(m.Item).Produto_Codigo.Trim() + " - " + this.Item(m.Item).Descricao_Produto.Trim(),
                    Unitario_Antes = m.Unitario_Antes,
                    Unitario_Depois = m.Unitario_Depois,
                })
                .ToList();
        }
    }

    /// <summary>
    /// Pedido na coberta polimórfica.
    /// </summary>
    public class FL_Venda_Pedido : FL_Venda_Documento<Pedido_Venda_Item>
    {
        public Pedido_Venda Pedido { get; private set; }

        public FL_Venda_Pedido(Pedido_Venda pedido) : base(pedido)
        {
            this.Pedido = pedido;
        }

        public override bool Orcamento { get { return false; } }
        public override string Nome { get { return "pedido"; } }
        /// <summary>
        /// The common header view is the engine's pedido header object, not a copy built here.
        /// </summary>
        public override IVenda_Cabecalho Cabecalho { get { return this.Pedido.Cabecalho.Pedido; } }
        public override List<string> Avisos { get { return this.Pedido.Avisos; } }
        protected override List<Pedido_Venda_Item> Itens { get { return this.Pedido.Itens.Itens; } }
        /// <summary>
        /// This throws InvalidCastException if the object is not a Pedido_Venda_Item, such as an
        /// item taken from an orçamento.
        /// </summary>
        public override IVenda_Item Item(object item) { return ((Pedido_Venda_Item)item).Item; }

        public override void Definir_Serie(string sSerie_ID)
        {
            this.Pedido.Alterar_Cabecalho(delegate (clsPedido_Venda p)
            {
                // Only the exact empty string clears the series. Any other value, whitespace
                // included, is stored as the ID unchanged.
                p.Serie_Fiscal = (sSerie_ID != string.Empty)
                    ? new clsSerie_Fiscal((BriveVan.Objetos.clsSessao)null) { ID = sSerie_ID }
                    : null;
            });
        }

        public override Exception Remover_Item(object item)
        {
            return this.Pedido.Remover_Item((Pedido_Venda_Item)item);
        }

        public override void Alterar(Action<IVenda_Cabecalho> alteracao)
        {
            // The action receives the engine's clsPedido_Venda typed as IVenda_Cabecalho. Changes
            // go through Alterar_Cabecalho.
            this.Pedido.Alterar_Cabecalho(delegate (clsPedido_Venda p) { alteracao(p); });
        }

        public override Exception Novo_Item(Frente_Loja_Perfil perfil, string sProduto_ID, out object rascunho, ConexaoSqlClient objConexao)
        {
            Pedido_Venda_Item novo;
            // The draft is built by Frente_Loja_Documento from the shop profile and is not added
            // to the stack. Inclusion happens only in Incluir_Item or Substituir_Item.
            Exception erro = Frente_Loja_Documento.Novo_Item(this.Pedido, perfil, sProduto_ID, null, out novo, objConexao);
            rascunho = novo;
            return erro;
        }

        public override Exception Validar(out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao)
        {
            return this.Pedido.Validar(out restricoes, out alertas, objConexao);
        }

        public override Exception Salvar(List<clsRestricoes_Item> autorizacoes, ConexaoSqlClient objConexao)
        {
            // Saving goes through Frente_Loja_Documento, together with the authorizations granted
            // for the restrictions returned by Validar.
            return Frente_Loja_Documento.Salvar(this.Pedido, autorizacoes, objConexao);
        }

        // NO PEDIDO O ITEM TEM NÚMERO DE SÉRIE. Nele a série do item é
        // esse campo mesmo; no orçamento ele não existe e a série do item é sempre
        // vazia. Por isso o aceita é da coberta e deste tipo, e não do título.
        public override bool Aceita_Serie { get { return true; } }

        public override string Serie(object item)
        {
            Pedido_Venda_Item v = item as Pedido_Venda_Item;
            // Any object that is not a Pedido_Venda_Item, null included, gives an empty string. A
            // null Numero_Serie also reads as empty. The result is always trimmed.
            return (v != null) ? (v.Numero_Serie ?? string.Empty).Trim() : string.Empty;
        }

        public override void Definir_Serie_Item(object item, string sSerie)
        {
            Pedido_Venda_Item v = item as Pedido_Venda_Item;
            // The value is stored trimmed, and null is stored as empty. Objects of any other type
            // are ignored silently.
            if (v != null) v.Numero_Serie = (sSerie ?? string.Empty).Trim();
        }

        public override object Item_Da_Serie(string sSerie)
        {
            // A null or blank series is trimmed to empty and returns null without searching. This
            // way a blank entry never matches items that have no series.
            string t = (sSerie ?? string.Empty).Trim();
            return (t != string.Empty)
                ? this.Pedido.Itens.Itens.FirstOrDefault(
                    delegate (Pedido_Venda_Item i)
                    {
                        // Both sides are trimmed and compared ordinally, ignoring case, so "  ab12
                        // " finds an item stored as "AB12". With duplicates, the first item in
                        // stack order wins.
                        return string.Equals((i.Numero_Serie ?? string.Empty).Trim(), t, StringComparison.OrdinalIgnoreCase);
                    })
                : null;
        }
    }

    /// <summary>
    /// Orçamento na coberta polimórfica.
    /// </summary>
    public class FL_Venda_Orcamento : FL_Venda_Documento<Orcamento_Item>
    {
        public Orcamento Orcamento_Venda { get; private set; }

        public FL_Venda_Orcamento(Orcamento orcamento) : base(orcamento)
        {
            this.Orcamento_Venda = orcamento;
        }

        public override bool Orcamento { get { return true; } }
        public override string Nome { get { return "orçamento"; } }
        /// <summary>
        /// The common header view is the engine's orçamento header object.
        /// </summary>
        public override IVenda_Cabecalho Cabecalho { get { return this.Orcamento_Venda.Cabecalho.Orcamento; } }
        public override List<string> Avisos { get { return this.Orcamento_Venda.Avisos; } }
        protected override List<Orcamento_Item> Itens { get { return this.Orcamento_Venda.Itens.Itens; } }
        /// <summary>
        /// This throws InvalidCastException if the object is not an Orcamento_Item.
        /// </summary>
        public override IVenda_Item Item(object item) { return ((Orcamento_Item)item).Item; }

        public override void Definir_Serie(string sSerie_ID)
        {
            this.Orcamento_Venda.Alterar_Cabecalho(delegate (clsOrcamento o)
            {
                // Same rule as in the pedido: only the exact empty string removes the series. Any
                // other value becomes the ID as given.
                o.Serie_Fiscal = (sSerie_ID != string.Empty)
                    ? new clsSerie_Fiscal((BriveVan.Objetos.clsSessao)null) { ID = sSerie_ID }
                    : null;
            });
        }

        public override Exception Remover_Item(object item)
        {
            return this.Orcamento_Venda.Remover_Item((Orcamento_Item)item);
        }

        public override void Alterar(Action<IVenda_Cabecalho> alteracao)
        {
            // The action receives the engine's clsOrcamento typed as IVenda_Cabecalho. Changes go
            // through Alterar_Cabecalho.
            this.Orcamento_Venda.Alterar_Cabecalho(delegate (clsOrcamento o) { alteracao(o); });
        }

        public override bool Tem_Validade { get { return true; } }
        /// <summary>
        /// A null validity reads as an empty string, matching what the pedido returns.
        /// </summary>
        public override string Validade { get { return this.Orcamento_Venda.Cabecalho.Orcamento.Observacoes_Validade ?? string.Empty; } }

        public override void Definir_Validade(string sValidade)
        {
            // The text is stored as given, with no trimming and no null-to-empty conversion,
            // unlike the pedido's series setters.
            this.Orcamento_Venda.Alterar_Cabecalho(delegate (clsOrcamento o) { o.Observacoes_Validade = sValidade; });
        }

        public override Exception Novo_Item(Frente_Loja_Perfil perfil, string sProduto_ID, out object rascunho, ConexaoSqlClient objConexao)
        {
            Orcamento_Item novo;
            // Same as in the pedido: the draft is built and returned, and the stack is left
            // unchanged.
            Exception erro = Frente_Loja_Documento.Novo_Item(this.Orcamento_Venda, perfil, sProduto_ID, null, out novo, objConexao);
            rascunho = novo;
            return erro;
        }

        public override Exception Validar(out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao)
        {
            return this.Orcamento_Venda.Validar(out restricoes, out alertas, objConexao);
        }

        public override Exception Salvar(List<clsRestricoes_Item> autorizacoes, ConexaoSqlClient objConexao)
        {
            // Saving goes through Frente_Loja_Documento, as in the pedido, with the authorizations
            // granted for the restrictions.
            return Frente_Loja_Documento.Salvar(this.Orcamento_Venda, autorizacoes, objConexao);
        }
    }
}
