/*
 * Builds an installment plan for one payable or receivable model title and saves each installment
 * as its own title, all tagged with a shared lot number. A caller starts with Novo or
 * Novo_Com_Modelo, fills the model, then builds Parcelas with Parcelas_Por_Condicao,
 * Parcelas_Divididas or Adicionar_Parcela, and finally calls Gravar. Each method that builds, adds
 * or removes installments ends in _Atualizar_Parcelas. That step renumbers the rows, resolves each
 * document and description from the model templates, and flags rows that match titles already in
 * the database. Natureza decides which model every helper property reads. Public methods report
 * failures by returning an Exception, with null meaning success, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Titulo_Parcelado
{
    /// <summary>
    /// Título parcelado: um lançamento de venda ou de compra dividido em parcelas, cada uma gravada
    /// como um título próprio e marcada com o mesmo lote.
    /// </summary>
    public class Titulo_Parcelado : ClasseBaseConexao
    {
        /// <summary>
        /// Upper bound on installments, enforced when building from a condition, when dividing,
        /// when adding a row and again in Validar.
        /// </summary>
        public const int cntQuantidade_Maxima = 120;

        /// <summary>
        /// Maximum lengths that Validar accepts for each installment's resolved document and
        /// description; a longer value stops the save instead of being cut.
        /// </summary>
        private const int cntTamanho_Documento = 20;
        private const int cntTamanho_Descricao = 120;



        /// <summary>
        /// Receber makes the helpers read Modelo_Receber and Pagar makes them read Modelo_Pagar;
        /// Novo and Novo_Com_Modelo set the other model to null.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; }
        public clsTitulo_Pagar Modelo_Pagar { get; private set; }
        public clsTitulo_Receber Modelo_Receber { get; private set; }
        /// <summary>
        /// Rows edited on screen; their order decides the installment numbers set by
        /// _Atualizar_Parcelas, and the builders replace the whole list rather than editing it.
        /// </summary>
        public List<Titulo_Parcelado_Parcela> Parcelas { get; private set; } = new List<Titulo_Parcelado_Parcela>();

        /// <summary>
        /// Ligado, a emissão de cada parcela avança um mês para cada mês entre o seu vencimento e o
        /// primeiro vencimento. Desligado, todas as parcelas saem na data de emissão do modelo.
        /// </summary>
        public bool Emissao_Acompanha { get; set; }

        /// <summary>IDs de títulos que a conferência de existentes deve ignorar.</summary>
        public HashSet<int> Titulos_Substituidos { get; private set; } = new HashSet<int>();

        /// <summary>Preenchido depois de Gravar: o lote e os IDs dos títulos gerados, para mostrar ao usuário.</summary>
        public int Lote { get; private set; }
        /// <summary>
        /// Both Lote and this list are set only after the commit in Gravar, so a failed save leaves
        /// the values from the previous save or from the reset in Novo.
        /// </summary>
        public List<int> IDs_Gerados { get; private set; } = new List<int>();

        #region Auxiliares do título modelo

        /// <summary>
        /// Like every helper in this region it dereferences the model chosen by Natureza, so Novo
        /// or Novo_Com_Modelo must run first.
        /// </summary>
        public DateTime Emissao
        {
            get
            {
                return (Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Data_Emissao : Modelo_Pagar.Data_Emissao;
            }
        }

        /// <summary>
        /// Amount to be split; Parcelas_Divididas divides it, and Validar requires the installments
        /// to add up to it exactly.
        /// </summary>
        public decimal Valor_Total
        {
            get
            {
                return (Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Valor_Emissao : Modelo_Pagar.Valor_Emissao;
            }
        }

        /// <summary>
        /// Template shared by all rows; _Atualizar_Parcelas resolves it per row through
        /// Formula_Titulo with the row's issue date, number and the row count.
        /// </summary>
        public string Modelo_Documento
        {
            get
            {
                return (Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Documento : Modelo_Pagar.Documento;
            }
        }

        /// <summary>
        /// Resolved per row like the document, then checked for emptiness and length in Validar.
        /// </summary>
        public string Modelo_Descricao
        {
            get
            {
                return (Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Descricao : Modelo_Pagar.Descricao;
            }
        }

        /// <summary>
        /// Customer ID for receivables, supplier ID for payables; null becomes empty so Validar and
        /// Conferir_Existentes can test it with IsNullOrWhiteSpace.
        /// </summary>
        public string Participante_ID
        {
            get
            {
                return ((Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Cliente_ID : Modelo_Pagar.Fornecedor_ID) ?? string.Empty;
            }
        }

        public string Filial_ID
        {
            get
            {
                // The payable model holds a Filial object while the receivable holds only its ID,
                // hence the null check before reading Filial.ID; the result selects the holiday
                // calendar in _Funcao_Dia_Util.
                return ((Natureza == eNatureza_Titulo.Receber) ? Modelo_Receber.Filial_ID : (Modelo_Pagar.Filial != null ? Modelo_Pagar.Filial.ID : null)) ?? string.Empty;
            }
        }

        /// <summary>Soma do que já foi escolhido nas parcelas.</summary>
        public decimal Total_Lancado
        {
            get
            {
                // An empty list sums to 0.
                return Parcelas.Sum(x => x.Valor);
            }
        }

        /// <summary>Quanto ainda falta distribuir para fechar o valor total.</summary>
        public decimal Total_Pendente
        {
            get
            {
                // Negative when the rows exceed the total, e.g. total 100 with rows 60 and 50
                // gives -10; Adicionar_Parcela clamps that to 0 and Validar demands exactly 0.
                return Valor_Total - Total_Lancado;
            }
        }

        #endregion


        #region Criação

        /// <summary>
        /// The constructors only pass the session and connection to the base class; the helper
        /// properties still need Novo or Novo_Com_Modelo before use.
        /// </summary>
        public Titulo_Parcelado(clsSessao objSessao) : base(objSessao)
        {
        }


        public Titulo_Parcelado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }


        public Titulo_Parcelado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>Começa um lote em branco. Depois é só preencher o título modelo, montar as parcelas e gravar.</summary>
        public Exception Novo(eNatureza_Titulo Natureza)
        {
            try
            {
                // An open connection is required because today's date comes from the server, not
                // from the local clock.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para começar o título parcelado.");
                }

                DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;

                // Resets the lot: both models cleared, a new model of the chosen nature dated
                // today, no rows and no previous save result; Emissao_Acompanha and
                // Titulos_Substituidos keep their values.
                this.Natureza = Natureza;
                Modelo_Pagar = null;
                Modelo_Receber = null;

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    Modelo_Pagar = new clsTitulo_Pagar(mySessao)
                    {
                        Data_Emissao = dHoje
                    };
                }
                else
                {
                    Modelo_Receber = new clsTitulo_Receber(mySessao)
                    {
                        Data_Emissao = dHoje
                    };
                }

                Parcelas = new List<Titulo_Parcelado_Parcela>();
                Lote = 0;
                IDs_Gerados = new List<int>();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Começa o lote já com o título modelo a receber pronto.</summary>
        public Exception Novo_Com_Modelo(clsTitulo_Receber objModelo)
        {
            // Unlike Novo, this neither needs a connection nor sets an issue date; the caller's
            // object itself becomes the model, so later edits to it are seen here.
            if (objModelo == null)
            {
                return new MensagemInformativa_Exception("O título modelo não foi informado.");
            }

            // Always a receivable; rows and save results are cleared, while Emissao_Acompanha and
            // Titulos_Substituidos are kept.
            Natureza = eNatureza_Titulo.Receber;
            Modelo_Pagar = null;
            Modelo_Receber = objModelo;

            Parcelas = new List<Titulo_Parcelado_Parcela>();
            Lote = 0;
            IDs_Gerados = new List<int>();

            return null;
        }

        #endregion


        #region Montar as parcelas

        /// <summary>
        /// Monta as parcelas pela condição de pagamento, a partir da emissão e do valor total,
        /// com o ajuste do dia útil no vencimento.
        /// </summary>
        public Exception Parcelas_Por_Condicao(string sCondicao_ID, Datas_Repeticao.eDia_Util Dia_Util)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(sCondicao_ID))
                {
                    return new MensagemInformativa_Exception("Escolha a condição de pagamento.");
                }

                // The model must have an issue date and a positive total, since both feed
                // Pegar_Parcelas.
                Exception ex = _Validar_Base_Parcelas();

                if (ex != null)
                {
                    return ex;
                }

                clsCondicao_Pagamento objCondicao = new clsCondicao_Pagamento(mySessao, myConexao)
                {
                    ID = sCondicao_ID
                };

                // The condition turns the issue date and total into raw due dates and amounts;
                // their sum is not checked here, only by Validar later.
                List<clsCondicao_Pagamento_Parcela> objParcelas = objCondicao.Pegar_Parcelas(Emissao.Date, Valor_Total);

                if (objParcelas.Count == 0)
                {
                    return new MensagemInformativa_Exception("A condição de pagamento escolhida não tem parcelas cadastradas.");
                }

                // A condition with more rows than the cap is refused whole rather than truncated.
                if (objParcelas.Count > cntQuantidade_Maxima)
                {
                    return new MensagemInformativa_Exception(string.Format("A condição de pagamento tem {0} parcelas, e o limite é {1}.", objParcelas.Count, cntQuantidade_Maxima));
                }

                // The holiday lookup spans the earliest to the latest raw due date; with Manter
                // the function is null and no calendar query runs.
                Func<DateTime, bool> fDia_Util = _Funcao_Dia_Util(Dia_Util, objParcelas.Min(x => x.Vencimento), objParcelas.Max(x => x.Vencimento));

                List<Titulo_Parcelado_Parcela> objNovas = new List<Titulo_Parcelado_Parcela>();

                foreach (clsCondicao_Pagamento_Parcela objParcela in objParcelas)
                {
                    objNovas.Add(new Titulo_Parcelado_Parcela
                    {
                        Vencimento = Datas_Repeticao.Ajustar_Dia_Util(objParcela.Vencimento.Date, Dia_Util, fDia_Util),
                        Valor = objParcela.Valor
                    });
                }

                // The list is replaced only after every row is built, so an exception midway keeps
                // the previous rows; Aplicar_Emissoes then sets issue dates, renumbers and checks
                // duplicates.
                Parcelas = objNovas;

                return Aplicar_Emissoes();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Divide o valor total em parcelas iguais, truncadas no centavo, com o intervalo em meses (ou dias)
        /// a partir do primeiro vencimento. A sobra do corte vai na última parcela, para que o total feche.
        /// </summary>
        public Exception Parcelas_Divididas(int iQuantidade, DateTime dPrimeiro_Vencimento, int iIntervalo, Datas_Repeticao.eUnidade Unidade, Datas_Repeticao.eDia_Util Dia_Util)
        {
            try
            {
                // Count, first due date and interval are checked before the model, so the user
                // fixes the plan inputs first.
                if (iQuantidade < 1 || iQuantidade > cntQuantidade_Maxima)
                {
                    return new MensagemInformativa_Exception(string.Format("Informe de 1 a {0} parcelas.", cntQuantidade_Maxima));
                }

                if (dPrimeiro_Vencimento == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe o vencimento da primeira parcela.");
                }

                if (iIntervalo < 1)
                {
                    return new MensagemInformativa_Exception("O intervalo entre as parcelas precisa ser de pelo menos 1.");
                }

                Exception ex = _Validar_Base_Parcelas();

                if (ex != null)
                {
                    return ex;
                }

                // Each share is truncated to whole cents: 100 in 3 gives 100/3*100 = 3333.33...,
                // floored to 3333, so 33.33.
                decimal dValor = Math.Floor(Valor_Total / iQuantidade * 100) / 100;

                // A total too small for the count, such as 0.02 in 3, floors to 0 and is refused.
                if (dValor <= 0)
                {
                    return new MensagemInformativa_Exception(string.Format("O valor total não dá {0} parcelas de pelo menos um centavo.", iQuantidade));
                }

                // Raw date of the last installment, interval times (count - 1) units after the
                // first; 12 monthly rows with interval 1 end 11 months later. It only bounds the
                // holiday lookup.
                DateTime dUltimo_Bruto = Datas_Repeticao.Deslocar(dPrimeiro_Vencimento.Date, Unidade, iIntervalo * (iQuantidade - 1));
                Func<DateTime, bool> fDia_Util = _Funcao_Dia_Util(Dia_Util, dPrimeiro_Vencimento.Date, dUltimo_Bruto);

                List<Titulo_Parcelado_Parcela> objNovas = new List<Titulo_Parcelado_Parcela>();

                for (int i = 0; i < iQuantidade; i++)
                {
                    // The last row takes the remainder so the sum is exact: 100 in 3 gives 33.33,
                    // 33.33 and 100 - 33.33*2 = 33.34.
                    objNovas.Add(new Titulo_Parcelado_Parcela
                    {
                        Vencimento = Datas_Repeticao.Vencimento(dPrimeiro_Vencimento.Date, Unidade, iIntervalo, i, 0, Dia_Util, fDia_Util),
                        Valor = i < (iQuantidade - 1) ? dValor : Valor_Total - dValor * (iQuantidade - 1)
                    });
                }

                Parcelas = objNovas;

                return Aplicar_Emissoes();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Nova parcela em branco: um mês depois da última (ou na data de emissão, se ainda não tem nenhuma),
        /// com o que falta para fechar o valor total. O usuário edita cada campo da linha.
        /// </summary>
        public Exception Adicionar_Parcela()
        {
            try
            {
                // Refuses a new row once the list already holds the cap.
                if (Parcelas.Count >= cntQuantidade_Maxima)
                {
                    return new MensagemInformativa_Exception(string.Format("O limite é de {0} parcelas.", cntQuantidade_Maxima));
                }

                // Follows the last row in list order, not the latest date, plus one calendar
                // month; AddMonths clamps to month end, so a 31st becomes the last day of a
                // shorter month. An empty list starts at the model's issue date.
                DateTime dVencimento = (Parcelas.Count > 0) ? Parcelas[Parcelas.Count - 1].Vencimento.Date.AddMonths(1) : Emissao.Date;

                // The amount fills what is still missing; when the rows already exceed the total
                // the new row gets 0, which Validar later rejects.
                Titulo_Parcelado_Parcela objParcela = new Titulo_Parcelado_Parcela
                {
                    Vencimento = dVencimento,
                    Valor = Math.Max(Total_Pendente, 0)
                };

                Parcelas.Add(objParcela);
                // The earliest due date is taken after the Add, so the new row counts when it is
                // itself the earliest.
                objParcela.Definir_Emissao_Mantendo_Vencimento(_Emissao_Calculada(objParcela.Vencimento, _Menor_Vencimento()));

                return _Atualizar_Parcelas();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Tira uma parcela da lista (a linha não salvou nada ainda, é só da tela).</summary>
        public Exception Remover_Parcela(Titulo_Parcelado_Parcela objParcela)
        {
            try
            {
                if (objParcela == null)
                {
                    return new MensagemInformativa_Exception("Escolha a parcela que vai ser excluída.");
                }

                // Remove does nothing for a row not in the list; either way the remaining rows are
                // renumbered and checked.
                Parcelas.Remove(objParcela);

                return _Atualizar_Parcelas();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Distribui a data de emissão de todas as parcelas conforme a opção. Rodar após trocar a opção.</summary>
        public Exception Aplicar_Emissoes()
        {
            try
            {
                // Taken once before the loop, so every row measures its month offset from the same
                // earliest due date.
                DateTime dMenor_Vencimento = _Menor_Vencimento();

                foreach (Titulo_Parcelado_Parcela objParcela in Parcelas)
                {
                    objParcela.Definir_Emissao_Mantendo_Vencimento(_Emissao_Calculada(objParcela.Vencimento, dMenor_Vencimento));
                }

                return _Atualizar_Parcelas();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// With Emissao_Acompanha off, or either date missing, every row gets the model's issue
        /// date. Otherwise that date moves forward by calendar months between due months, ignoring
        /// days: first due in November and a row due the next January give (Y+1)*12+1 - (Y*12+11) =
        /// 2 months.
        /// </summary>
        private DateTime _Emissao_Calculada(DateTime dVencimento, DateTime dPrimeiro_Vencimento)
        {
            if (!Emissao_Acompanha || (dVencimento == DateTime.MinValue) || (dPrimeiro_Vencimento == DateTime.MinValue))
            {
                return Emissao.Date;
            }

            int iMeses = (((dVencimento.Year * 12) + dVencimento.Month) - ((dPrimeiro_Vencimento.Year * 12) + dPrimeiro_Vencimento.Month));

            // Max keeps the offset at zero for a row due before the given first date.
            return Emissao.Date.AddMonths(Math.Max(iMeses, 0));
        }

        private DateTime _Menor_Vencimento()
        {
            // Rows without a due date are skipped; with none left the result is MinValue, which
            // makes _Emissao_Calculada fall back to the model date.
            List<Titulo_Parcelado_Parcela> objComVencimento = Parcelas.Where(x => (x.Vencimento != DateTime.MinValue)).ToList();

            return (objComVencimento.Count == 0) ? DateTime.MinValue : objComVencimento.Min(x => x.Vencimento).Date;
        }

        /// <summary>Atualiza parcela, documento e descrição de todas as parcelas (chamado pela tela a cada edição).</summary>
        public Exception Atualizar()
        {
            // Public entry for the screen; the same work already runs at the end of every builder.
            return _Atualizar_Parcelas();
        }

        /// <summary>
        /// Recalcula o número da parcela, o documento e a descrição de todas as parcelas, conferindo na
        /// hora quais já existem no lançamento. A tela chama a cada edição para o usuário ver o resultado
        /// antes de gravar.
        /// </summary>
        private Exception _Atualizar_Parcelas()
        {
            int iTotal = Parcelas.Count;

            for (int i = 0; i < iTotal; i++)
            {
                Titulo_Parcelado_Parcela objParcela = Parcelas[i];

                // Numbers come from list position, so removing a row renumbers the ones after it;
                // the list count goes with each number into the templates.
                objParcela.Parcela = i + 1;

                // A row without its own issue date resolves its templates with the model's issue
                // date.
                DateTime dEmissao_Filtro = (objParcela.Emissao != DateTime.MinValue) ? objParcela.Emissao : Emissao;
                objParcela.Documento = Formula_Titulo.Resolver(Modelo_Documento, dEmissao_Filtro, objParcela.Parcela, iTotal).Trim();
                objParcela.Descricao = Formula_Titulo.Resolver(Modelo_Descricao, dEmissao_Filtro, objParcela.Parcela, iTotal).Trim();
            }

            // Every recalculation ends in a database query for duplicates when a participant is
            // set, and that query's result is what this method returns.
            return Conferir_Existentes();
        }

        #endregion


        #region Validações de tela

        private Exception _Validar_Base_Parcelas()
        {
            // Preconditions shared by both builders and by Validar: an issue date set and a total
            // above zero.
            if (Emissao == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data de emissão antes de montar as parcelas.");
            }

            if (Valor_Total <= 0)
            {
                return new MensagemInformativa_Exception("Informe o valor total antes de montar as parcelas.");
            }

            return null;
        }

        /// <summary>Função de dia útil pelo calendário de feriados da filial.</summary>
        private Func<DateTime, bool> _Funcao_Dia_Util(Datas_Repeticao.eDia_Util Dia_Util, DateTime dInicio, DateTime dFim)
        {
            // Manter keeps due dates as they are, so no function is built and no calendar is read.
            if (Dia_Util == Datas_Repeticao.eDia_Util.Manter)
            {
                return null;
            }

            // Holidays of the filial are loaded once, from 70 days before the first to 70 days
            // after the last date, so each check is a set lookup and dates moved past either end
            // are still covered.
            HashSet<DateTime> hFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, Filial_ID, dInicio.Date.AddDays(-70), dFim.Date.AddDays(70));

            return delegate(DateTime d)
            {
                return clsCalendario.Eh_Dia_Util(d, hFeriados);
            };
        }

        #endregion


        #region Lista de existentes e validação antes do gravar

        /// <summary>
        /// Encontra, numa consulta só, as contas a pagar ou a receber que já existem com o documento, a
        /// parcela e o vencimento das parcelas montadas, e mostra um aviso em cada parcela repetida.
        /// </summary>
        public Exception Conferir_Existentes()
        {
            try
            {
                foreach (Titulo_Parcelado_Parcela objParcela in Parcelas)
                {
                    // Old warnings are cleared first, so a row that no longer matches loses its
                    // warning even when the method returns early below.
                    objParcela.Aviso = string.Empty;
                }

                List<Titulo_Parcelado_Parcela> objComVencimento = Parcelas.Where(x => (x.Vencimento != DateTime.MinValue)).ToList();

                // Without dated rows or a participant there is nothing to compare, and the result
                // is success with no warnings.
                if ((objComVencimento.Count == 0) || string.IsNullOrWhiteSpace(Participante_ID))
                {
                    return null;
                }

                // A single query covers the whole range: nature code R or P, the participant and
                // the earliest to latest due date; matching is then done in memory.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Existentes");
                objSP.Adicionar_Parametro("@natureza", SqlDbType.Char, (Natureza == eNatureza_Titulo.Receber) ? "R" : "P", false);
                objSP.Adicionar_Parametro("@participante", SqlDbType.Char, Participante_ID, false);
                objSP.Adicionar_Parametro("@inicio", SqlDbType.DateTime, objComVencimento.Min(x => x.Vencimento).Date, false);
                objSP.Adicionar_Parametro("@fim", SqlDbType.DateTime, objComVencimento.Max(x => x.Vencimento).Date, false);

                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Titles whose ID is in Titulos_Substituidos are skipped, so they never raise a
                // warning.
                foreach (DataRow rowConta in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Ignora os títulos que estão sendo substituídos.
                    if (Titulos_Substituidos.Contains(Convert.ToInt32(rowConta["ID"])))
                    {
                        continue;
                    }

                    string sDocumento = rowConta["Documento"].ToString().Trim();
                    // A non-numeric installment value parses as 0, which matches no row once
                    // _Atualizar_Parcelas has numbered them from 1.
                    int.TryParse(rowConta["Parcela"].ToString().Trim(), out int iParcela);
                    DateTime dVencimento = Convert.ToDateTime(rowConta["Vencimento"]).Date;

                    // A row matches on the same due day, installment number and document, ignoring
                    // case; when several titles match, the warning keeps the first one found.
                    foreach (Titulo_Parcelado_Parcela objParcela in
                        objComVencimento.Where(x => x.Vencimento.Date == dVencimento && x.Parcela == iParcela && string.Equals(x.Documento, sDocumento, StringComparison.OrdinalIgnoreCase)))
                    {
                        if (string.IsNullOrEmpty(objParcela.Aviso))
                        {
                            objParcela.Aviso = string.Format("Já existe o título ID {0} com este documento, parcela e vencimento.", rowConta["ID"]);
                        }
                    }
                }

                // Duplicates only produce warnings; Validar does not look at Aviso, so they do not
                // stop Gravar.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Valida tudo antes de gravar. A tela chama isso para avisar e pedir confirmação.</summary>
        public Exception Validar()
        {
            // Checks run in a fixed order and the first failure is returned, so the user sees one
            // problem at a time: header fields, shared preconditions, the list, then each row.
            string sParticipante_Rotulo = (Natureza == eNatureza_Titulo.Receber) ? "o cliente" : "o fornecedor";

            if (string.IsNullOrWhiteSpace(Filial_ID))
            {
                return new MensagemInformativa_Exception("Informe a filial.");
            }

            // Then the issue movement type, the cash-flow account and, for payables only, at least
            // one cost center are read from the live model; a null movement type counts as missing
            // through the ?. access.
            if (string.IsNullOrWhiteSpace(Participante_ID))
            {
                return new MensagemInformativa_Exception("Informe " + sParticipante_Rotulo + ".");
            }
            else if (string.IsNullOrWhiteSpace(((Natureza == eNatureza_Titulo.Pagar) ? Modelo_Pagar.Tipo_Movimento_Financeiro_Emissao : Modelo_Receber.Tipo_Movimento_Financeiro_Emissao)?.ID))
            {
                return new MensagemInformativa_Exception("Informe o código de emissão.");
            }
            else if (((Natureza == eNatureza_Titulo.Pagar) ? Modelo_Pagar.Conta_Fluxo_Caixa : Modelo_Receber.Conta_Fluxo_Caixa) == null)
            {
                return new MensagemInformativa_Exception("Informe a conta do plano de contas (fluxo de caixa).");
            }
            else if (Natureza == eNatureza_Titulo.Pagar && (Modelo_Pagar.Centros_Custo_Rateio == null || Modelo_Pagar.Centros_Custo_Rateio.Count == 0))
            {
                return new MensagemInformativa_Exception("Informe ao menos um centro de custo.");
            }
            else if (string.IsNullOrWhiteSpace(Modelo_Documento))
            {
                return new MensagemInformativa_Exception("Informe o documento.");
            }
            else if (string.IsNullOrWhiteSpace(Modelo_Descricao))
            {
                return new MensagemInformativa_Exception("Informe a descrição.");
            }

            Exception ex = _Validar_Base_Parcelas();

            if (ex != null)
            {
                return ex;
            }

            if (Parcelas.Count == 0)
            {
                return new MensagemInformativa_Exception("Monte as parcelas antes de gerar os títulos.");
            }

            if (Parcelas.Count > cntQuantidade_Maxima)
            {
                return new MensagemInformativa_Exception(string.Format("O limite é de {0} parcelas.", cntQuantidade_Maxima));
            }

            // The sum must match to the cent with no tolerance; three rows of 33.33 against 100
            // fail with 0.01 still to be placed.
            if (Total_Pendente != 0)
            {
                return new MensagemInformativa_Exception(
                    string.Format("A soma das parcelas ({0:N2}) não fecha o valor total ({1:N2}). ", Total_Lancado, Valor_Total) +
                    string.Format("Falta lançar {0:N2}. Ajuste o valor de alguma parcela.", Total_Pendente));
            }

            // Rows are checked in list order, and each message uses the number stored by the last
            // _Atualizar_Parcelas.
            foreach (Titulo_Parcelado_Parcela objParcela in Parcelas)
            {
                string sRefParcela = string.Format("Parcela {0}", objParcela.Parcela);

                if (objParcela.Valor <= 0)
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": o valor precisa ser maior que zero.");
                }

                if (objParcela.Emissao == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": informe a emissão.");
                }

                if (objParcela.Vencimento == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": informe o vencimento.");
                }

                // Date rules for the pair come from Titulo_Validacoes, and its message is prefixed
                // with the row reference.
                Exception exDatas = Titulo_Validacoes.Validar_Datas(objParcela.Emissao, objParcela.Vencimento);

                if (exDatas != null)
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": " + exDatas.Message);
                }

                if (string.IsNullOrWhiteSpace(objParcela.Documento))
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": o documento ficou vazio.");
                }

                // Length is checked after template resolution, since one template can give
                // different lengths per row.
                if (objParcela.Documento.Length > cntTamanho_Documento)
                {
                    return new MensagemInformativa_Exception(string.Format("{0}: o documento \"{1}\" passou de {2} caracteres. Encurte o documento.", sRefParcela, objParcela.Documento, cntTamanho_Documento));
                }

                if (string.IsNullOrWhiteSpace(objParcela.Descricao))
                {
                    return new MensagemInformativa_Exception(sRefParcela + ": a descrição ficou vazia.");
                }

                if (objParcela.Descricao.Length > cntTamanho_Descricao)
                {
                    return new MensagemInformativa_Exception(string.Format("{0}: a descrição passou de {1} caracteres. Encurte a descrição.", sRefParcela, cntTamanho_Descricao));
                }
            }

            return null;
        }

        /// <summary>
        /// Grava as parcelas como títulos, cada um seu, marcados com o lote.
        /// Quem chama cuida da transação e passa os retoques da tela.
        /// Devolve a lista dos IDs e a Pkey da primeira.
        /// </summary>
        internal List<int> Gravar_Parcelas(int iLote, Action<clsTitulo_Pagar> Depois_Salvar_Pagar, Action<clsTitulo_Receber> Depois_Salvar_Receber, out string sPrimeira_Pkey)
        {
            // The caller owns the transaction: each title is saved and marked with the lot right
            // away, so a later failure needs the caller's rollback to undo earlier rows.
            List<int> objIDs = new List<int>();
            sPrimeira_Pkey = string.Empty;

            foreach (Titulo_Parcelado_Parcela objParcela in Parcelas)
            {
                string sPkey;
                int iID;

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    // Each row starts from the object returned by Copiar_Para_Novo and then gets
                    // its own dates, number, document, description and amount; the model itself is
                    // not saved here.
                    clsTitulo_Pagar objNovo = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar_Cabecalho.Copiar_Para_Novo(Modelo_Pagar, mySessao);

                    objNovo.Data_Emissao = objParcela.Emissao.Date;
                    objNovo.Vencimento_Atual = objParcela.Vencimento.Date;
                    objNovo.Numero_Parcela = objParcela.Parcela;
                    objNovo.Documento = objParcela.Documento;
                    objNovo.Descricao = objParcela.Descricao;
                    objNovo.Valor_Emissao = objParcela.Valor;
                    ((ClasseBase)objNovo).Conexao = myConexao;
                    // The shared connection is set first so the save runs on the same connection
                    // as the lot marking below.
                    objNovo.Salvar();

                    sPkey = objNovo.Pkey;
                    iID = objNovo.ID;

                    if (Depois_Salvar_Pagar != null)
                    {
                        // The callback runs after the save and before the lot marking, with the
                        // saved title; Gravar passes null for both.
                        Depois_Salvar_Pagar(objNovo);
                    }
                }
                else
                {
                    clsTitulo_Receber objNovo = Negocios.Financeiro.Titulo_Receber.Titulo_Receber_Cabecalho.Copiar_Para_Novo(Modelo_Receber, mySessao);

                    objNovo.Data_Emissao = objParcela.Emissao.Date;
                    objNovo.Vencimento_Atual = objParcela.Vencimento.Date;
                    objNovo.Numero_Parcela = objParcela.Parcela;
                    objNovo.Documento = objParcela.Documento;
                    objNovo.Descricao = objParcela.Descricao;
                    objNovo.Valor_Emissao = objParcela.Valor;

                    // Aplica a nota fiscal própria do modelo na parcela, quando houver.
                    if (!string.IsNullOrWhiteSpace(Modelo_Receber.Nota_Fiscal_Propria_ID))
                    {
                        objNovo.Nota_Fiscal_Propria = Modelo_Receber.Nota_Fiscal_Propria;
                    }

                    ((ClasseBase)objNovo).Conexao = myConexao;
                    objNovo.Salvar();

                    sPkey = objNovo.Pkey;
                    iID = objNovo.ID;

                    if (Depois_Salvar_Receber != null)
                    {
                        Depois_Salvar_Receber(objNovo);
                    }
                }

                // The lot is written by a separate procedure keyed by the title's Pkey, which is
                // read only after Salvar.
                Stored_Procedure objMarcar = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
                objMarcar.Adicionar_Parametro("@natureza", SqlDbType.Char, (Natureza == eNatureza_Titulo.Receber) ? "R" : "P", false);
                objMarcar.Adicionar_Parametro("@pkey", SqlDbType.Char, sPkey, false);
                objMarcar.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
                myConexao.Executar_Stored_Procedure(objMarcar);

                // The first saved row's Pkey is kept for the event log in Gravar.
                if (objIDs.Count == 0)
                {
                    sPrimeira_Pkey = sPkey;
                }

                objIDs.Add(iID);
            }

            return objIDs;
        }


        public Exception Gravar(string sFonte)
        {
            // Validation runs before any transaction, so invalid input writes nothing.
            Exception exValidar = Validar();

            if (exValidar != null)
            {
                return exValidar;
            }

            bool bAbriu_Transacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bAbriu_Transacao = true;

                // The lot number is taken after the transaction opens, together with the titles it
                // will mark.
                int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);

                string sPrimeira_Pkey;
                List<int> objIDs = Gravar_Parcelas(iLote, null, null, out sPrimeira_Pkey);

                // One event covers the whole lot, keyed by the first row's document and Pkey; it
                // is logged before the commit, so a logging failure also rolls back the titles.
                GlobalUtil.Seguranca.Registrar_Evento(
                    myConexao,
                    (Natureza == eNatureza_Titulo.Receber) ? eEventos.Financeiro_Titulo_Receber_Parcelado : eEventos.Financeiro_Titulo_Pagar_Parcelado,
                    sFonte,
                    Parcelas[0].Documento,
                    sPrimeira_Pkey,
                    string.Format("{0} títulos gerados no lote {1}, total {2:N2}", objIDs.Count, iLote, Valor_Total),
                    null,
                    new KeyValuePair<string, string>("Lote", iLote.ToString()),
                    new KeyValuePair<string, string>((Natureza == eNatureza_Titulo.Receber) ? "Cliente" : "Fornecedor", Participante_ID),
                    new KeyValuePair<string, string>("Documento", Modelo_Documento),
                    new KeyValuePair<string, string>("Emissao", Emissao.ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Emissao_Acompanha_Vencimentos", Emissao_Acompanha ? "Sim" : "Não"),
                    new KeyValuePair<string, string>("Valor_Total", Valor_Total.ToString("N2")),
                    new KeyValuePair<string, string>("Quantidade", objIDs.Count.ToString()),
                    new KeyValuePair<string, string>("Primeiro_Vencimento", Parcelas.Min(x => x.Vencimento).ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Ultimo_Vencimento", Parcelas.Max(x => x.Vencimento).ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", objIDs)));

                myConexao.Transacao_Commit(false);
                // Cleared right after the commit so the catch never tries to roll back a committed
                // transaction.
                bAbriu_Transacao = false;

                // Result properties change only after a successful commit.
                Lote = iLote;
                IDs_Gerados = objIDs;

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when this method opened the transaction and the connection is
                // still open; the original exception is returned either way.
                if (bAbriu_Transacao && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Transacao_Rollback();
                }

                return ex;
            }
        }

        #endregion
    }
}
