/*
 * Replaces open titles with an installment plan. Carregar reads the chosen titles through
 * Baixa_Avancada, keeps them in Originais, and fills a Titulo_Parcelado model with the same party,
 * branch, account, movement type and total. The caller can then adjust Parcelado. Gravar reruns
 * Validar, then in one transaction writes off every original in full with the renegotiation
 * movement type, saves the installments linked to the originals, logs an event and commits.
 * Carregar must run first, because Gravar relies on the state it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;

namespace BriveVan.Negocios.Financeiro.Renegociacao
{
    /// <summary>
    /// Renegociação de títulos: baixa o(s) título(s) em aberto por inteiro e grava
    /// no lugar um parcelamento.
    /// </summary>
    public class Renegociacao_Titulos : ClasseBaseConexao
    {
        /// <summary>
        /// Used when the originals have more than one distinct document, or their single document
        /// is blank after trimming.
        /// </summary>
        private const string cntDocumento_Padrao = "RENEG";
        /// <summary>
        /// Appended to every suggested document, and its length counts against
        /// cntTamanho_Documento.
        /// </summary>
        private const string cntSufixo_Documento = "/@P";
        private const string cntDescricao = "RENEGOCIAÇÃO DE ";
        private const string cntObservacoes_Baixa = "RENEGOCIAÇÃO EM ";

        /// <summary>
        /// With the suffix of 3 characters, the base document keeps at most 17 characters.
        /// </summary>
        private const int cntTamanho_Documento = 20;
        /// <summary>
        /// The suggested description is cut at this length, possibly in the middle of a document
        /// number.
        /// </summary>
        private const int cntTamanho_Descricao = 120;

        /// <summary>
        /// Filled by Carregar from Baixa_Avancada. Gravar loads the movement type with this ID and
        /// aborts the whole transaction if it is not found.
        /// </summary>
        private string myMovimento_Renegociacao_ID= string.Empty;

        #region Propriedades
        public eNatureza_Titulo Natureza { get; private set; }

        public List<Baixa_Avancada.Titulo> Originais { get; private set; } = new List<Baixa_Avancada.Titulo>();

        /// <summary>
        /// Recomputed on every read from Originais, and 0 while nothing is loaded.
        /// </summary>
        public decimal Total_Liquido
        {
            get { return Originais.Sum(x => x.Valor_Liquido); }
        }

        public Titulo_Parcelado.Titulo_Parcelado Parcelado { get; private set; }

        public string Parte_ID { get; private set; } = string.Empty;

        public string Nome_Parte { get; private set; } = string.Empty;

        public int Lote { get; private set; }

        /// <summary>
        /// Holds results only after a successful Gravar. Carregar clears both this list and Lote.
        /// </summary>
        public List<int> IDs_Gerados { get; private set; } = new List<int>();

        /// <summary>
        /// Follows the plan's issue date, so editing Parcelado.Emissao also moves the write-off
        /// date and the date checked against the financial period.
        /// </summary>
        public DateTime Data_Renegociacao { get { return Parcelado==null ? DateTime.MinValue : Parcelado.Emissao; } }
        #endregion Propriedades

        #region Construtores
        public Renegociacao_Titulos(clsSessao objSessao) : base(objSessao) { }

        public Renegociacao_Titulos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Renegociacao_Titulos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Lê os títulos em aberto e monta o parcelamento a substituí-los.
        /// </summary>
        public Exception Carregar(List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            // Failures come back as the returned exception, never thrown to the caller, and that
            // includes an unexpected error in any load below.
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                { return new MensagemInformativa_Exception("Não há conexão aberta para carregar a renegociação."); }

                this.Natureza= Natureza;

                // Cleared so that a reload does not still show the batch and IDs of an earlier
                // save.
                Lote = 0;
                IDs_Gerados = new List<int>();

                Baixa_Avancada objBaixa= new Baixa_Avancada(mySessao, myConexao);

		        Exception objException= objBaixa.Carregar_Titulos(listTitulos_Pkey, Natureza);
			    if (objException!=null)
			    { return objException; }

                // Only once Baixa_Avancada accepts the grouping movements are its titles, party
                // and renegotiation movement copied into this object.
                objException= objBaixa.Validar_Movimentos_Agrupamento();
			    if (objException!=null)
			    { return objException; }

                Originais= objBaixa.Titulos;
                Parte_ID= objBaixa.Parte_ID;
                Nome_Parte= objBaixa.Nome_Parte;
                myMovimento_Renegociacao_ID= objBaixa.Movimento_Renegociacao_ID;

                Parcelado= new Titulo_Parcelado.Titulo_Parcelado(mySessao, myConexao);
                objException= Parcelado.Novo(Natureza);
                if (objException!=null)
                { return objException; }

                // Filial e conta vêm do primeiro título original.
                var objTitulo1= Originais[0];

                // Branch, cash-flow account and issue movement type are loaded once and used by
                // both the payable and the receivable model.
                var objFilial= new clsFilial(mySessao, myConexao){ID= objTitulo1.Filial_ID};
                objFilial.Carregar();

                var objConta= new clsConta_Fluxo_Caixa(mySessao, myConexao){ID= objTitulo1.Plano_Contas_ID};
                objConta.Carregar();

                var objMovimento= new clsTipo_Movimento_Financeiro(mySessao, myConexao){ID= objBaixa.Movimento_Emissao_ID};
                objMovimento.Carregar();

                // Only the payable side also carries a cost-center split.
                if (Natureza==eNatureza_Titulo.Pagar)
                {
                    var objModelo= Parcelado.Modelo_Pagar;

                    var objFornecedor= new clsFornecedor(mySessao, myConexao){ID= Parte_ID};
                    objFornecedor.Carregar();

                    objModelo.Fornecedor= objFornecedor;
                    objModelo.Filial= objFilial;
                    objModelo.Conta_Fluxo_Caixa= objConta;
                    objModelo.Tipo_Movimento_Financeiro_Emissao= objMovimento;

                    // O rateio fica pelo valor em aberto de cada título original.
                    var objCustos= new List<KeyValuePair<clsTitulo_Pagar, decimal>>();

                    // Each original is reloaded as a full payable title and paired with its open
                    // net value, which Rateio_Ponderado receives as the weight.
                    foreach (var objTitulo in Originais)
                    {
                        var objOriginal= new clsTitulo_Pagar(mySessao, myConexao){Pkey= objTitulo.Pkey};
                        objOriginal.Carregar();
                        objCustos.Add(new KeyValuePair<clsTitulo_Pagar, decimal>(objOriginal, objTitulo.Valor_Liquido));
                    }

                    objModelo.Centros_Custo_Rateio= Baixa_Avancada.Rateio_Ponderado(objCustos, mySessao, myConexao);

                    // Every resulting cost center is loaded so the model holds complete records.
                    foreach (var objCusto in objModelo.Centros_Custo_Rateio)
                    { objCusto.Centro_Custo_Receita.Carregar(); }

                    // Validar later requires the installments to add up exactly to this value.
                    objModelo.Valor_Emissao= Total_Liquido;
                    objModelo.Documento= _Documento_Sugerido();
                    objModelo.Descricao= _Descricao_Sugerida();
                }
                else
                {
                    // Receivable model: same fields as the payable one, but without cost centers.
                    var objModelo= Parcelado.Modelo_Receber;

                    var objCliente= new clsCliente(mySessao, myConexao){ID= Parte_ID};
                    objCliente.Carregar();

                    objModelo.Cliente= objCliente;
                    objModelo.Filial= objFilial;
                    objModelo.Conta_Fluxo_Caixa= objConta;
                    objModelo.Tipo_Movimento_Financeiro_Emissao= objMovimento;
                    objModelo.Valor_Emissao= Total_Liquido;
                    objModelo.Documento= _Documento_Sugerido();
                    objModelo.Descricao= _Descricao_Sugerida();
                }

		        return null;
            }
            catch (Exception objException)
            { return objException; }
        }

        /// <summary>
        /// Checks in order and returns the first failure: loaded data, the plan's own rules, the
        /// total, then the financial period.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                if (Parcelado==null || Originais.Count==0)
                { return new MensagemInformativa_Exception("Carregue os títulos a renegociar."); }

                var objException= Parcelado.Validar();
                if (objException!=null)
                { return objException; }

                // Exact decimal comparison. Example: originals of 150.00 and 249.99 give 399.99,
                // so installments adding up to 400.00 are rejected.
                if (Parcelado.Valor_Total!=Total_Liquido)
                { return new MensagemInformativa_Exception(string.Format("O valor renegociado ({0:N2}) tem de ser o valor em aberto dos títulos ({1:N2}). Juros ou desconto se lançam antes, pela Baixa Avançada.", Parcelado.Valor_Total, Total_Liquido)); }

                // The period check runs only on an open connection, and is skipped otherwise.
                if (myConexao!=null && myConexao.Estado_Conexao==System.Data.ConnectionState.Open)
                {
                    var objPeriodo= new clsPeriodo_Permitido(mySessao, myConexao){ID= "FINANCEIRO"};
                    objPeriodo.Carregar();

                    // The message tells an unregistered period (Carregado false) apart from a date
                    // outside the registered range.
                    if (!objPeriodo.Eh_Data_Permitida(Data_Renegociacao))
                    {
                        return new MensagemInformativa_Exception(
                            (!objPeriodo.Carregado ? "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos." :
                            string.Format("A data da renegociação ({0:dd/MM/yyyy}) está fora do período financeiro permitido, de {1:dd/MM/yyyy} a {2:dd/MM/yyyy}.",
                                            Data_Renegociacao, objPeriodo.Data_Inicial, objPeriodo.Data_Final)));
                    }
                }

                return null;
            }
            catch (Exception objException)
            { return objException; }
        }

        /// <summary>
        /// Baixa as originais e grava o parcelamento, tudo na mesma transação.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            // Validation runs before any transaction is opened.
            var objInvalido= Validar();
            if (objInvalido!=null)
            { return objInvalido; }

            // Tracks whether this method opened a transaction, so the catch block only rolls back
            // its own work.
            bool blnTransacao= false;
            try
            {
                myConexao.Transacao_Begin();
                blnTransacao= true;

                // One batch number ties together every write-off and every installment of this
                // renegotiation.
                var iLote= clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                var dData= Data_Renegociacao.Date;

                var objRenegociacao= new clsTipo_Movimento_Financeiro(mySessao, myConexao){ID= myMovimento_Renegociacao_ID};
                // Throwing inside the try block lands in the catch block, which rolls the
                // transaction back.
                if (!objRenegociacao.Carregar())
                { throw new MensagemInformativa_Exception("O movimento de renegociação não foi localizado. Nada foi gravado."); }

                string sObservacoes= cntObservacoes_Baixa + dData.ToString("dd/MM/yyyy");

                // Any original that changed or vanished makes _Baixar_Original throw, which undoes
                // the write-offs already made.
                foreach (var objTitulo in Originais)
                { _Baixar_Original(objTitulo, objRenegociacao, dData, sObservacoes, iLote); }

		        // Lists the IDs of the originals in the observations of the new installments.
		        string sObservacoes_Originais= string.Format("Renegociação em {0:dd/MM/yyyy}. Títulos originais (ID): {1}.", dData, string.Join(", ", Originais.Select(x => x.ID)));

                if (Natureza==eNatureza_Titulo.Pagar)
                {
                    Parcelado.Modelo_Pagar.Observacoes= sObservacoes_Originais;
                }
                else
                {
                    Parcelado.Modelo_Receber.Observacoes= sObservacoes_Originais;
                }

                // The plan writes through the same connection that holds the open transaction.
                Parcelado.Conexao= myConexao;

                string sPrimeiroId;
                // The same callback is passed twice. On each new title it registers every original
                // Pkey as grouped. sPrimeiroId becomes the key of the logged event.
                var objIds= Parcelado.Gravar_Parcelas(iLote,
                    objNovo => { foreach (var objTitulo in Originais) { objNovo.Registrar_Agrupamento(objTitulo.Pkey); } },
                    objNovo => { foreach (var objTitulo in Originais) { objNovo.Registrar_Agrupamento(objTitulo.Pkey); } },
                    out sPrimeiroId);

                // The event type follows the nature. The earliest and latest due dates are taken
                // across all installments, and the document comes from the first installment.
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(myConexao,
                    Natureza==eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Renegociado : eEventos.Financeiro_Titulo_Pagar_Renegociado,
                    sFonte,
                    Parcelado.Parcelas[0].Documento,
                    sPrimeiroId,
                    string.Format("{0} título(s) renegociado(s) em {1} no lote {2}, total {3:N2}", Originais.Count, objIds.Count, iLote, Total_Liquido),
                    null,
                    new KeyValuePair<string, string>("Lote", iLote.ToString()),
                    new KeyValuePair<string, string>(Natureza==eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor", Parte_ID.Trim() + " - " + Nome_Parte),
                    new KeyValuePair<string, string>("Data", dData.ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Total", Total_Liquido.ToString("N2")),
                    new KeyValuePair<string, string>("Titulos_Originais", string.Join(",", Originais.Select(x => x.ID))),
                    new KeyValuePair<string, string>("Documentos_Originais", string.Join(",", Originais.Select(x => x.Documento.Trim()))),
                    new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", objIds)),
                    new KeyValuePair<string, string>("Primeiro_Vencimento", Parcelado.Parcelas.Min(x => x.Vencimento).ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Ultimo_Vencimento", Parcelado.Parcelas.Max(x => x.Vencimento).ToString("dd/MM/yyyy")));

                // Lote and IDs_Gerados are published only after the commit, so a failed save
                // leaves them empty.
                myConexao.Transacao_Commit(false);
                blnTransacao= false;

                Lote= iLote;
                IDs_Gerados= objIds;

                return null;
            }
            catch (Exception objException)
            {
                // Rolls back only if the transaction was begun and the connection is still open.
                // The exception is then returned.
                if (blnTransacao && myConexao!=null && myConexao.Estado_Conexao==System.Data.ConnectionState.Open)
                { myConexao.Transacao_Rollback(); }

                return objException;
            }
        }

        /// <summary>
        /// Baixa uma original pelo tipo de movimento de renegociação, conferindo antes
        /// se o valor em aberto ainda é o carregado.
        /// </summary>
        private void _Baixar_Original(Baixa_Avancada.Titulo item, clsTipo_Movimento_Financeiro objRenegociacao, DateTime dData, string sObservacoes, int iLote)
        {
            // The doubled braces leave a {0} slot for the current value. Example: loaded 500.00,
            // now 450.00, reads "de 500,00 para 450,00" depending on culture.
            string sMudou= string.Format("O título {0} mudou depois de a tela ser aberta (valor em aberto de {1:N2} para {{0:N2}}). Feche a tela e renegocie de novo. Nada foi gravado.", item.Documento.Trim(), item.Valor_Liquido);
            if (Natureza==eNatureza_Titulo.Receber)
            {
                var objReceber= new clsTitulo_Receber(mySessao, myConexao){Pkey= item.Pkey};
                // The title is reloaded inside the transaction, so a deletion since loading aborts
                // everything.
                if (!objReceber.Carregar())
                { throw new MensagemInformativa_Exception("O título " + item.Documento.Trim() + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta. Nada foi gravado."); }

                // Any change in the open net value since Carregar aborts the write-off.
                if (objReceber.Valor_Liquido!=item.Valor_Liquido)
                { throw new MensagemInformativa_Exception(string.Format(sMudou, objReceber.Valor_Liquido)); }

                // Writes off the full loaded net value with the renegotiation movement and batch,
                // keeping the title's own payment type.
                objReceber.Movimentar(objRenegociacao, dData, item.Valor_Liquido,
                    sObservacoes,
                    null, DateTime.MinValue, null, string.Empty, string.Empty, objReceber.Tipo_Pagamento,
                    false, false, null, iLote, string.Empty);
            }
            else
            {
                var objPagar= new clsTitulo_Pagar(mySessao, myConexao){Pkey= item.Pkey};
                if (!objPagar.Carregar())
                { throw new MensagemInformativa_Exception("O título " + item.Documento.Trim() + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta. Nada foi gravado."); }

                if (objPagar.Valor_Liquido!=item.Valor_Liquido)
                { throw new MensagemInformativa_Exception(string.Format(sMudou, objPagar.Valor_Liquido)); }

                // Same write-off for payables, whose Movimentar takes one more trailing argument.
                objPagar.Movimentar(objRenegociacao, dData, item.Valor_Liquido,
                    sObservacoes,
                    null, DateTime.MinValue, null, string.Empty, string.Empty, objPagar.Tipo_Pagamento,
                    false, false, null, iLote, string.Empty, null);
            }
        }
        private string _Documento_Sugerido()
        {
            var listDocumentos= Originais.Select(x => x.Documento.Trim()).Distinct().ToList();
            string sBase= (listDocumentos.Count==1 && listDocumentos[0].Length>0) ? listDocumentos[0] : cntDocumento_Padrao;

            int tamanho_Max= cntTamanho_Documento - cntSufixo_Documento.Length;
            if (sBase.Length>tamanho_Max)
            { sBase= sBase.Substring(0, tamanho_Max); }

            return sBase + cntSufixo_Documento;
        }

		/// <summary>
		/// Example: documents "NF1", "NF1" and "NF2" give "RENEGOCIAÇÃO DE NF1, NF2". Anything past
		/// 120 characters is cut off.
		/// </summary>
		private string _Descricao_Sugerida()
        {
            string sDescricao= cntDescricao + string.Join(", ", Originais.Select(x => x.Documento.Trim()).Distinct());

            if (sDescricao.Length<=cntTamanho_Descricao)
            { return sDescricao; }

            return sDescricao.Substring(0, cntTamanho_Descricao);
        }
        #endregion Métodos
    }
}
