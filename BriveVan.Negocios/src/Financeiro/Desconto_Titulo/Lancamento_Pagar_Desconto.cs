/*
 * Records a payable title that is issued and paid in one step. Lancar_Quitado builds a
 * single-installment title from the Dados fields, with the whole value allocated to one cost
 * center and the due date equal to the issue date. It saves the title, then posts a payment
 * movement for the full value against the given bank account, and returns the title's ID. Cortar
 * trims text to the column limits before it is stored.
 */
using CALTARIX;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Financeiro.Desconto_Titulo {
    internal static class Lancamento_Pagar_Desconto {
        /// <summary>
        /// Issuance movement type given to every title created here, whatever payment movement type
        /// Dados carries.
        /// </summary>
        private const string cntMovimento_Emissao = "010001";
        /// <summary>
        /// Length limits Cortar applies to the description and to the bank statement history.
        /// </summary>
        private const int cntTamanho_Descricao = 120;
        private const int cntTamanho_Historico = 255;
        internal static int Lancar_Quitado
            (BriveVan.Objetos.clsSessao objSessao,
            ConexaoSqlClient objConexao,
            Dados objDados) {
            BriveVan.Objetos.clsTitulo_Pagar objTitulo = new Objetos.clsTitulo_Pagar(objSessao, objConexao);
            objTitulo.Filial = new Objetos.clsFilial(objSessao, objConexao) { ID = objDados.Filial_ID };
            // The title's supplier is the entity identified by Financeira_ID.
            objTitulo.Fornecedor = new Objetos.clsFornecedor(objSessao, objConexao) { ID = objDados.Financeira_ID };
            objTitulo.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(objSessao, objConexao) { ID = objDados.Plano_Contas_ID };
            objTitulo.Tipo_Movimento_Financeiro_Emissao = new Objetos.clsTipo_Movimento_Financeiro(objSessao, objConexao) { ID = cntMovimento_Emissao };
            // A single allocation row at 100 percent puts the entire value on Centro_Custo_ID.
            objTitulo.Centros_Custo_Rateio = new List<Objetos.clsCentro_Custo_Receita_Rateio>()
            {new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio() {
                Centro_Custo_Receita = new Objetos.clsCentro_Custo_Receita(objSessao, objConexao) { ID = objDados.Centro_Custo_ID },
                Percentual_Rateio = 100}};
            // Only the description and the statement history are truncated; Documento and both
            // observation fields pass through unchanged.
            objTitulo.Descricao = Cortar(objDados.Descricao, cntTamanho_Descricao);
            objTitulo.Documento = objDados.Documento;
            // Data serves as issue date, due date, payment date and bank movement date.
            objTitulo.Data_Emissao = objDados.Data;
            objTitulo.Vencimento_Atual = objDados.Data;
            objTitulo.Numero_Parcela = 1;
            objTitulo.Valor_Emissao = objDados.Valor;
            objTitulo.Observacoes = objDados.Observacoes_Titulo;
            objTitulo.Salvar();
            // Pays the full Valor at once, so the saved title ends up settled; the payment type
            // comes from the title itself, not from Dados.
            objTitulo.Movimentar(
                objDados.Movimento_Pagamento,
                objDados.Data,
                objDados.Valor,
                objDados.Observacoes_Movimento,
                objDados.Conta_Bancaria,
                objDados.Data,
                objDados.Historico_Bancario,
                Cortar(objDados.Historico_Extrato, cntTamanho_Historico),
                objDados.Documento,
                objTitulo.Tipo_Pagamento,
                objDados.Compensado,
                false,
                (Objetos.clsMovimento_Bancario_Importacao)null,
                objDados.Lote,
                string.Empty,
                (Objetos.clsBordero_Titulo)null
                );
            // The ID is read after Salvar and Movimentar have both run.
            return objTitulo.ID;
        }
        /// <summary>
        /// Returns the text unchanged when it fits, otherwise its first iTamanho characters; a
        /// 130-character text with limit 120 yields 120 characters. sTexto must not be null because
        /// Length is read directly.
        /// </summary>
        internal static string Cortar(string sTexto, int iTamanho) {
            if (sTexto.Length <= iTamanho) {
                return sTexto;
            } else {
                return sTexto.Substring(0, iTamanho);
            }
        }
        /// <summary>
        /// Plain input bag the caller fills before calling Lancar_Quitado.
        /// </summary>
        internal class Dados {
            public string Filial_ID;
            public string Financeira_ID;
            public string Plano_Contas_ID;
            public string Centro_Custo_ID;
            public string Descricao;
            public string Documento;
            public string Observacoes_Titulo;
            public string Observacoes_Movimento;
            public string Historico_Extrato;
            public decimal Valor;
            public DateTime Data;
            public BriveVan.Objetos.clsTipo_Movimento_Financeiro Movimento_Pagamento;
            public BriveVan.Objetos.clsConta_Bancaria Conta_Bancaria;
            public BriveVan.Objetos.clsHistorico_Bancario Historico_Bancario;
            public bool Compensado;
            public int Lote;
        }
    }
}
