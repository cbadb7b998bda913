/*
 * Creates, changes and bills monthly invoices over the shared open connection, with every public
 * method checking that connection first and returning an Exception (null on success) rather than
 * throwing, except Preparar_Notas, which throws. Gerar picks the contracts, then runs the
 * per-contract generation inside one transaction; Fechar, Cancelar and Excluir run a stored
 * procedure per invoice, also inside one transaction. Billing is two steps: Preparar_Notas builds
 * the rows a popup shows for review, and Gerar_Nota then emits the fiscal note and the receivable
 * title (or only the title) in one transaction, linking the result back to the invoice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios._Especifico.CALTARIX_Sistemas
{
    /// <summary>
    /// Fatura mensal: a geracao a partir dos contratos habilitados, o fechamento, o cancelamento, a exclusao, a emissao
    /// da nota fiscal propria e a geracao do titulo a receber.
    /// </summary>
    public class Cadastro_Fatura : ClasseBaseConexao
    {
        /// <summary>
        /// Error number of a rule raised by the stored procedures; _Traduzir_Erro_Banco turns it
        /// into an informative message that keeps the database text.
        /// </summary>
        const int cntErro_Regra_SP = 50000;

        /// <summary>
        /// Criadas and Contratos are set only when Gerar succeeds, so after a failure they still
        /// hold the previous run's numbers.
        /// </summary>
        public int Criadas { get; private set; }
        public int Contratos { get; private set; }
        /// <summary>
        /// Filled by Gerar with the enabled contracts left out because their emits-note flag is
        /// neither 'S' nor 'N'; it is reset on every call to the list overload, even one that then
        /// fails.
        /// </summary>
        public List<string> Indefinidos { get; private set; } = new List<string>();

        #region Construtores

        public Cadastro_Fatura(clsSessao objSessao) : base(objSessao) { }
        public Cadastro_Fatura(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Cadastro_Fatura(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

		/// <summary>
		/// A blank or whitespace contract ID becomes an empty list, which the other overload reads
		/// as "all enabled contracts".
		/// </summary>
		public Exception Gerar(DateTime dCompetencia, string sContrato_ID = "")
        {
            var listContratos = new List<string>();
            if (!string.IsNullOrWhiteSpace(sContrato_ID)) listContratos.Add(sContrato_ID);

            return this.Gerar(dCompetencia, listContratos);
        }
        public Exception Gerar(DateTime dCompetencia, List<string> listContratos_Escolhidos)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar as faturas.");
                }

                var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);

                // Copies the caller's list so adding the enabled contracts below does not change
                // the list passed in.
                var listContratos = new List<string>(listContratos_Escolhidos);
                this.Indefinidos = new List<string>();
                if (listContratos.Count == 0)
                {
                    // sem contrato escolhido, pega os habilitados; quem nao definiu se emite nota ('S' ou 'N') vai para
                    // a lista de indefinidos
                    using (DataTable dtContratos = cfatu.Pegar_Contratos_Habilitados())
                    {
                        foreach (DataRow drContrato in dtContratos.Rows)
                        {
                        	// A missing flag column counts as 'S', so such contracts are always
                        	// generated; the value is trimmed before the check.
                        	var sEmite = dtContratos.Columns.Contains("conts_fech_emite_nota") ? drContrato["conts_fech_emite_nota"].ToString().Trim() : "S";
                            if (sEmite == "S" || sEmite == "N")
                            {
                                listContratos.Add(drContrato["conts_id"].ToString());
                            }
                            else
                            {
                                // Prefers the client name for the message shown to the user,
                                // falling back to the contract ID when the query has no Cliente
                                // column.
                                this.Indefinidos.Add(dtContratos.Columns.Contains("Cliente") ? drContrato["Cliente"].ToString() : drContrato["conts_id"].ToString());
                            }
                        }
                    }
                }

                // Reached only when every enabled contract lacked the flag; if at least one had
                // it, the others are skipped silently and only show up in Indefinidos.
                if (listContratos.Count == 0 && this.Indefinidos.Count > 0)
                {
                    return new MensagemInformativa_Exception("Nenhum contrato habilitado tem definido se emite nota. " +
                        "Defina na aba Faturamento de cada contrato: " + string.Join(", ", this.Indefinidos) + ".");
                }

                // Covers both no enabled contracts at all and an explicit list that came in empty.
                if (listContratos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não há contrato habilitado. Habilite os contratos auditados em Contratos, no grupo Auditoria.");
                }

                // Any day of the month maps to day 1, so passing the 20th or the 1st of a month
                // generates the same competence.
                var dCompetencia_Inicio = new DateTime(dCompetencia.Year, dCompetencia.Month, 1);
                var iTotal_Criadas = 0;

                // todos os contratos numa transacao so
                bool bTransacao_Aberta = false;
                // The flag makes the rollback run only after Transacao_Begin succeeded; the
                // exception is rethrown so the outer catch can translate it, and one failing
                // contract undoes the invoices of all contracts before it.
                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    foreach (var sContrato_ID in listContratos)
                    {
                        // Gerar_Contrato returns how many invoices it created for that contract;
                        // the sum becomes Criadas.
                        iTotal_Criadas += cfatu.Gerar_Contrato(sContrato_ID, dCompetencia_Inicio);
                    }

                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    if (bTransacao_Aberta) this.myConexao.Transacao_Rollback();
                    throw;
                }

                this.Criadas = iTotal_Criadas;
                this.Contratos = listContratos.Count;
                return null;
            }
            catch (Exception ex)
            {
                // Only the SQL rule error 50000 (direct or as inner exception) becomes a friendly
                // message; any other exception is returned as it is.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        #region Fechamento e cancelamento

        /// <summary>
        /// Fechar takes many invoices at once; Cancelar and Excluir wrap a single ID so they share
        /// the same all-or-nothing path.
        /// </summary>
        public Exception Fechar(List<string> listFaturas)
        {
            return this._Em_Lote("sp_clsCALTARIX_Admin_Fatura_Fechar", listFaturas);
        }

        public Exception Cancelar(string sFatura_ID)
        {
            return this._Em_Lote("sp_clsCALTARIX_Admin_Fatura_Cancelar", new List<string> { sFatura_ID });
        }

        public Exception Excluir(string sFatura_ID)
        {
            return this._Em_Lote("sp_clsCALTARIX_Admin_Fatura_Excluir", new List<string> { sFatura_ID });
        }

        // Executa a procedure para cada fatura, todas numa transacao so.
        Exception _Em_Lote(string sProcedure, List<string> listFaturas)
        {
            // The first failing invoice rolls back the ones already processed. An empty list still
            // opens and commits a transaction without calling the procedure, and returns null.
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para alterar a fatura.");
                }

                var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);

                bool bTransacao_Aberta = false;
                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    foreach (var sFatura_ID in listFaturas)
                    {
                        cfatu.Executar(sProcedure, sFatura_ID);
                    }

                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    if (bTransacao_Aberta) this.myConexao.Transacao_Rollback();
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Remove um item da fatura mensal.
        /// </summary>
        public Exception Remover_Item(string sItem_ID)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para remover o item.");
                }

                // Runs without its own transaction, unlike the batch methods above.
                var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);
                cfatu.Remover_Item(sItem_ID);

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Grava a observacao de um item da fatura, com no maximo 500 caracteres.
        /// </summary>
        public Exception Gravar_Observacao_Item(string sItem_ID, string sObservacao)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar a observação.");
                }

                // The limit applies to the trimmed text and the trimmed text is what is saved, so
                // surrounding spaces neither count nor get stored; null becomes an empty
                // observation.
                var sObs = (sObservacao ?? string.Empty).Trim();
                if (sObs.Length > 500)
                {
                    return new MensagemInformativa_Exception(string.Format("A observação tem {0} caracteres. O limite é 500.", sObs.Length));
                }

                var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);
                cfatu.Gravar_Observacao_Item(sItem_ID, sObs);

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }

        }

		#endregion

        #region Nota e titulo

        /// <summary>
        /// Dados que o popup de emissao mostra antes do aceite: valor, vencimento proposto e o texto da nota. O texto
        /// ja vem com @FATURA e @MES/@ANO resolvidos.
        /// </summary>
        public DataTable Preparar_Notas(List<string> listFaturas)
        {
            // Throws instead of returning the error because the method's result is the DataTable
            // itself.
            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw new MensagemInformativa_Exception("Não há conexão aberta para preparar as notas.");
            }

            var dt = new DataTable();
            dt.Columns.Add("cfatu_id", typeof(string));
            dt.Columns.Add("Numero", typeof(string));
            dt.Columns.Add("Cliente", typeof(string));
            dt.Columns.Add("Competencia", typeof(DateTime));
            dt.Columns.Add("Valor", typeof(decimal));
            dt.Columns.Add("Vencimento", typeof(DateTime));
            dt.Columns.Add("Texto", typeof(string));
            dt.Columns.Add("Problema", typeof(string));
            dt.Columns.Add("Emite_Nota", typeof(string));

            var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);
            foreach (var sFatura_ID in listFaturas)
            {
                // Invoices the procedure does not return are skipped, so the table can have fewer
                // rows than IDs requested.
                var drNota = cfatu.Nota_Preparar(sFatura_ID);
                if (drNota == null) continue;

                var dCompetencia = Convert.ToDateTime(drNota["cfatu_competencia"]);

                var drNova = dt.NewRow();
                drNova["cfatu_id"] = sFatura_ID;
                drNova["Numero"] = drNota["cfatu_numero"].ToString();
                drNova["Cliente"] = drNota["Cliente"].ToString();
                drNova["Competencia"] = dCompetencia;
                drNova["Valor"] = Convert.ToDecimal(drNota["cfatu_total"]);
                // Without a due day on the contract the Vencimento cell stays DBNull and the
                // operator must supply the date.
                if (drNota["Dia_Vencimento"] != DBNull.Value)
                {
                    drNova["Vencimento"] = Vencimento_Padrao(dCompetencia, Convert.ToInt32(drNota["Dia_Vencimento"]));
                }
                // Missing Emite_Nota column is treated as 'S', the same default Gerar uses.
                drNova["Emite_Nota"] = drNota.Table.Columns.Contains("Emite_Nota") ? drNota["Emite_Nota"].ToString().Trim() : "S";
                // contrato 'N' so gera titulo: o texto mostra isso no lugar do texto da nota
                drNova["Texto"] = drNova["Emite_Nota"].ToString() == "N"
                    ? Cadastro_Fatura.Texto_So_Titulo
                    : Resolver_Texto(drNota["Texto_Nota"].ToString().Trim(), dCompetencia, drNota["cfatu_numero"].ToString());
                // A non-empty Problema is what Gerar_Nota later refuses to bill, so the popup can
                // show it before the operator accepts.
                drNova["Problema"] = drNota["Problema"].ToString().Trim();

                dt.Rows.Add(drNova);
            }

            return dt;
        }

        /// <summary>
        /// Shown in the Texto column in place of a note text for contracts that only generate a
        /// title.
        /// </summary>
        public const string Texto_So_Titulo = "SÓ TÍTULO: o contrato não emite nota";

        /// <summary>
        /// Vencimento padrao: o dia do contrato no mes seguinte a competencia (faturado em um mes e pago no outro).
        /// </summary>
        public static DateTime Vencimento_Padrao(DateTime dCompetencia, int iDia)
        {
            // Starting from day 1 before AddMonths keeps the source day out of the calculation;
            // Math.Min clamps the contract day, so day 31 on a January competence gives the last
            // day of February, 28 or 29.
            var dSeguinte = new DateTime(dCompetencia.Year, dCompetencia.Month, 1).AddMonths(1);
            return new DateTime(dSeguinte.Year, dSeguinte.Month, Math.Min(iDia, DateTime.DaysInMonth(dSeguinte.Year, dSeguinte.Month)));
        }

        /// <summary>
        /// Resolve @MES, @ANO e @FATURA no texto da nota.
        /// </summary>
        public static string Resolver_Texto(string sTexto, DateTime dCompetencia, string sNumero)
        {
            // Replacements are case-insensitive; the month is two digits ("03") and the year four.
            var s = Regex.Replace(sTexto, "@MES",   dCompetencia.ToString("MM"),   RegexOptions.IgnoreCase);
            s = Regex.Replace(s,          "@ANO",   dCompetencia.ToString("yyyy"), RegexOptions.IgnoreCase);

            return Regex.Replace(s, "@FATURA", sNumero, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Emite a nota e o titulo em uma transacao so: se algum passo falhar, nada fica gravado. Contrato que nao emite
        /// nota gera so o titulo.
        /// </summary>
        public Exception Gerar_Nota(string sFatura_ID, DateTime dVencimento, string sTexto)
        {
            // Declared outside the try so the catch knows whether a transaction is still open to
            // roll back.
            bool bTransacao_Aberta = false;
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gerar a nota.");
                }

                var cfatu = new clsCALTARIX_Admin_Fatura(this.mySessao, this.myConexao);

                // The transaction begins before Nota_Preparar, so the data read is the same data
                // the note and title are written from.
                this.myConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                var drNota = cfatu.Nota_Preparar(sFatura_ID);

                Exception pntErro = null;
                // Errors found here are not returned at once: they skip the steps below and reach
                // the common rollback further down.
                if (drNota == null)
                {
                    pntErro = new MensagemInformativa_Exception("A fatura não foi localizada.");
                }
                else if (drNota["Problema"].ToString().Trim() != string.Empty)
                {
                    pntErro = new MensagemInformativa_Exception(drNota["Problema"].ToString().Trim());
                }

                // contrato 'N' nao emite nota: grava so o titulo, com o vencimento digitado, e liga o titulo na fatura
                if (pntErro == null && drNota.Table.Columns.Contains("Emite_Nota") && drNota["Emite_Nota"].ToString().Trim() == "N")
                {
                    // In the title-only path the value is the invoice total, emission is today and
                    // no note key is passed; the new title's key comes back in sTore_Pkey.
                    pntErro = this._Gravar_Titulo(drNota, Convert.ToDecimal(drNota["cfatu_total"]), DateTime.Today, string.Empty, dVencimento, out var sTore_Pkey);
                    if (pntErro != null)
                    {
                        this.myConexao.Transacao_Rollback();
                        bTransacao_Aberta = false;
                        return pntErro;
                    }

                    // Linking happens only after the title was saved, and inside the same
                    // transaction, so a failure here is rolled back by the catch.
                    cfatu.Titulo_Vincular(sFatura_ID, sTore_Pkey);

                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                    return null;
                }

	            var iFiou_ID = 0;

                if (pntErro == null)
                {
                    // The note has one unit priced at the invoice total; sTexto is the operator's
                    // edited text, used as given, and the new note's ID comes back in iFiou_ID.
                    pntErro = Nota_Fiscal_Propria_Inclusao_Codigo.Incluir(
                        drNota["Filial_Codigo"].ToString(),
                        drNota["Serie"].ToString(),
                        drNota["Movimento"].ToString(),
                        drNota["cfatu_cust_fkey"].ToString(),
                        drNota["Vendedor"].ToString(),
                        drNota["Produto"].ToString(),
                        decimal.One,
                        Convert.ToDecimal(drNota["cfatu_total"]),
                        sTexto,
                        out iFiou_ID,
                        this.myConexao);
                }

                if (pntErro == null)
                {
                    // This overload reads the value and emission date from the note just created
                    // rather than from the invoice.
                    pntErro = this._Gravar_Titulo(drNota, iFiou_ID, dVencimento);
                }

                if (pntErro != null)
                {
                    this.myConexao.Transacao_Rollback();
                    bTransacao_Aberta = false;
                    return pntErro;
                }

                // The invoice is linked to the note and its text only after both the note and the
                // title succeeded.
                cfatu.Nota_Vincular(sFatura_ID, iFiou_ID, sTexto);

                this.myConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only if the transaction was begun and not already ended, and only
                // while the connection is still open.
                if (bTransacao_Aberta && this.myConexao != null && this.myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    this.myConexao.Transacao_Rollback();
                }

                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Titulo de uma nota emitida: o valor e a emissao vem da procedure de duplicatas da nota.
        /// </summary>
        Exception _Gravar_Titulo(DataRow drFatura, int iFiou_ID, DateTime dVencimento)
        {
            // Reads the note's duplicate data through the same connection, so it sees the note
            // inserted in the current transaction.
            var stpc = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Duplicatas_Redefinir_Carregar");
            stpc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
            this.myConexao.Carregar_Stored_Procedure(stpc, ConexaoSqlClient.eTipo_Retorno_SP.DS);

            // Takes the first row of the first table; if the procedure returns none, the resulting
            // exception is caught in Gerar_Nota and rolls everything back.
            var drTitulo = stpc.Retorno_DataSet.Tables[0].Rows[0];

            // O titulo vale o total liquido da nota, arredondado em 2 casas.
            var decValor = Math.Round(Convert.ToDecimal(drTitulo["Total_Liquido"]), 2, MidpointRounding.AwayFromZero);

            // The title key is discarded here because the invoice is linked to the note, not to
            // the title, in this path.
            return _Gravar_Titulo(drFatura, decValor, Convert.ToDateTime(drTitulo["Emissao"]).Date, drTitulo["fiou_pkey"].ToString(), dVencimento, out var _);
        }

        /// <summary>
        /// Nucleo do titulo, para contrato de nota e para contrato de 'so titulo'. O titulo nasce com uma parcela so,
        /// no vencimento que veio do operador.
        /// </summary>
        Exception _Gravar_Titulo(DataRow drFatura, decimal decValor_Bruto, DateTime dEmissao, string sFiou_Pkey, DateTime dVencimento, out string sTore_Pkey)
        {
            // Set first so the out parameter has a value on every early return.
            sTore_Pkey = string.Empty;

            // Rounds half away from zero, so 10.005 becomes 10.01; values already rounded by the
            // caller pass unchanged.
            var decValor = Math.Round(decValor_Bruto, 2, MidpointRounding.AwayFromZero);
            var dCompetencia = Convert.ToDateTime(drFatura["cfatu_competencia"]);

            var ctrcr = new clsTitulo_Receber(this.mySessao, this.myConexao);
            // Related records are given only by ID, taken from the invoice row's contract
            // settings.
            ctrcr.Filial = new clsFilial(null) { ID = drFatura["Filial"].ToString() };
            ctrcr.Cliente = new clsCliente(null) { ID = drFatura["cfatu_cust_fkey"].ToString() };
            ctrcr.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = drFatura["Codigo_Emissao"].ToString() };
            ctrcr.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(this.mySessao) { ID = drFatura["Plano_Contas"].ToString() };
            ctrcr.Tipo_Pagamento = new clsTipo_Pagamento(null) { ID = drFatura["Tipo_Pagamento"].ToString() };
            ctrcr.Banco_Portador = new clsBanco(null) { ID = drFatura["Banco"].ToString() };
            ctrcr.Documento = drFatura["cfatu_numero"].ToString();
            // A competence in month 3 gives "MANUTENÇÃO MENSAL COMPETENCIA 03/" followed by the
            // four-digit year.
            ctrcr.Descricao = string.Format("MANUTENÇÃO MENSAL COMPETENCIA {0:MM/yyyy}", dCompetencia);
            ctrcr.Data_Emissao = dEmissao;
            ctrcr.Valor_Emissao = decValor;
            // The title-only path passes an empty key, so no note is attached to the title.
            if (!string.IsNullOrWhiteSpace(sFiou_Pkey))
            {
                ctrcr.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(this.mySessao) { Pkey = sFiou_Pkey };
            }

            var ctrcr_Parcelado = new BriveVan.Negocios.Financeiro.Titulo_Parcelado.Titulo_Parcelado(this.mySessao, this.myConexao);

            // The configured title is passed as the model for the parceled title; an error here
            // stops before any parcel is added.
            var pntErro = ctrcr_Parcelado.Novo_Com_Modelo(ctrcr);
            if (pntErro != null) return pntErro;

            ctrcr_Parcelado.Emissao_Acompanha = false;
            // Exactly one parcel, for the full rounded value, due on the operator's date with the
            // time cut off.
            ctrcr_Parcelado.Parcelas.Add(new BriveVan.Negocios.Financeiro.Titulo_Parcelado.Titulo_Parcelado_Parcela
            {
                Vencimento = dVencimento.Date,
                Valor = decValor,
            });

            // Validar runs only when Aplicar_Emissoes returned null, so the first error found is
            // the one returned.
            pntErro = ctrcr_Parcelado.Aplicar_Emissoes() ?? ctrcr_Parcelado.Validar();
            if (pntErro != null) return pntErro;

            // Takes the next financial movement batch number for this save; the saved title's key
            // is written to sTore_Pkey.
            ctrcr_Parcelado.Gravar_Parcelas(clsMovimento_Financeiro_Lote.Pegar_Proximo(this.myConexao), null, null, out sTore_Pkey);

            return null;
        }

        #endregion

        /// <summary>
        /// Accepts the exception itself or its inner exception as the SqlException; a null result
        /// tells the caller to return the original exception.
        /// </summary>
        static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            var sqlEx = ex as SqlException ?? ex?.InnerException as SqlException;
            if (sqlEx == null) return null;

            if (sqlEx.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(sqlEx.Message);
            }

            return null;
        }
    }
}
