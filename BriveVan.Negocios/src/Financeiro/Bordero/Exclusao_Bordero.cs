/*
 * Deletes a whole borderô or removes selected titles from their borderôs, in two phases.
 * Carregar_Bordero or Carregar_Titulos stores the mode and keys, then _Carregar fills Borderos and
 * Titulos from one stored procedure; Validar lets the caller show what blocks the operation.
 * Excluir reuses those keys to reload and revalidate inside a transaction, audits each deletion
 * and commits, so a load method must run first. Public methods return exceptions instead of
 * throwing, with null meaning success, and Excluido stops a second write on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Exclusao_Bordero : ClasseBaseConexao
    {
        #region Constants

        /// <summary>Quantos títulos listar nas mensagens de impeditivo antes de resumir.</summary>
        const Int32 cntTitulos_Na_Mensagem = 5;

        #endregion

        #region Properties

        public eOperacao Operacao { get; private set; }

        /// <summary>
        /// Reset to false by every load and set to true only after a commit.
        /// </summary>
        public Boolean Excluido { get; private set; }

        public List<Bordero_Info> Borderos { get; private set; } = new List<Bordero_Info>();

        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();

        /// <summary>
        /// Counts the loaded titles that are already approved; the borderô deletion audit entry
        /// uses it.
        /// </summary>
        public Int32 Titulos_Aprovados { get { return Titulos.Count(x => x.Aprovado); } }

        #endregion

        #region Fields

        /// <summary>
        /// Keys chosen by the last load method; _Carregar reads them again when Excluir reloads
        /// inside the transaction.
        /// </summary>
        private Int32 myBordero_ID;
        private List<Int32> myBrti_ID = new List<Int32>();

        #endregion

        #region Classes

        public enum eOperacao
        {
            Excluir_Bordero,
            Remover_Titulos,
        }

        /// <summary>
        /// One row of the first result table: a borderô touched by the operation and how many
        /// titles it holds.
        /// </summary>
        public class Bordero_Info
        {
            public Int32 Bordero_ID { get; internal set; }
            public String Documento { get; internal set; } = String.Empty;
            public Boolean Validado { get; internal set; }
            public Int32 Titulos { get; internal set; }
        }

        /// <summary>
        /// One row of the second result table: a link between a borderô and a title, with its
        /// payment (baixa) totals and its latest bank request, if any.
        /// </summary>
        public class Titulo
        {
            public Int32 Brti_ID { get; internal set; }
            public Int32 Bordero_ID { get; internal set; }
            public Int32 Titulo_ID { get; internal set; }
            public String Documento { get; internal set; } = String.Empty;
            public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
            public Boolean Aprovado { get; internal set; }
            public Decimal Valor_Autorizado { get; internal set; }

            public Int32 Baixas { get; internal set; }
            public Decimal Valor_Baixado { get; internal set; }
            public DateTime Ultima_Baixa { get; internal set; } = DateTime.MinValue;
            public Boolean Tem_Baixa { get { return Baixas > 0; } }

            public Int64 Envio_Requisicao { get; internal set; }
            public String Envio_Situacao { get; internal set; } = String.Empty;
            /// <summary>
            /// Envio_Requisicao stays 0 when the column is null, so only a request number above
            /// zero counts as sent to the bank.
            /// </summary>
            public Boolean No_Banco { get { return Envio_Requisicao > 0; } }
        }

        #endregion

        #region Metodos

        public Exclusao_Bordero(clsSessao objSessao) : base(objSessao) { }
        public Exclusao_Bordero(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Exclusao_Bordero(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>Carrega o borderô inteiro para demonstrar a pergunta ao usuário antes de excluir.</summary>
        public Exception Carregar_Bordero(Int32 iBordero_ID)
        {
            Operacao = eOperacao.Excluir_Bordero;
            myBordero_ID = iBordero_ID;
            // Clears link keys left by an earlier Carregar_Titulos on the same instance.
            myBrti_ID = new List<Int32>();

            return _Carregar();
        }

        /// <summary>Carrega apenas os títulos marcados, que sairão de seus borderôs.</summary>
        public Exception Carregar_Titulos(List<Int32> listBrti_ID)
        {
            Operacao = eOperacao.Remover_Titulos;
            myBordero_ID = 0;
            // Null is treated as an empty list, which _Carregar rejects. Duplicates are removed,
            // so [7, 7, 9] becomes the parameter "7,9".
            myBrti_ID = (listBrti_ID ?? new List<Int32>()).Distinct().ToList();

            return _Carregar();
        }

        private Exception _Carregar()
        {
            try
            {
                // Lists and Excluido are reset before the guards, so a failed load leaves nothing
                // loaded and _Validar then reports no borderô.
                Borderos = new List<Bordero_Info>();
                Titulos = new List<Titulo>();
                Excluido = false;

                if (Operacao == eOperacao.Excluir_Bordero && myBordero_ID <= 0)
                    return new MensagemInformativa_Exception("Escolha o borderô a excluir.");

                if (Operacao == eOperacao.Remover_Titulos && myBrti_ID.Count == 0)
                    return new MensagemInformativa_Exception("Marque os títulos a remover do borderô.");

                Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Exclusao_Bordero_Carregar");

                // Exactly one filter is sent and the other is null: the borderô ID for a full
                // deletion, or the comma-joined link IDs for a removal.
                if (Operacao == eOperacao.Excluir_Bordero)
                {
                    oSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, myBordero_ID);
                    oSP.Adicionar_Parametro("@brti_id_in", SqlDbType.NVarChar, DBNull.Value);
                }
                else
                {
                    oSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, DBNull.Value);
                    oSP.Adicionar_Parametro("@brti_id_in", SqlDbType.NVarChar, String.Join(",", myBrti_ID));
                }

                myConexao.Carregar_Stored_Procedure(oSP);

                // Table 0 holds borderôs and table 1 holds titles; reading by index depends on the
                // procedure returning them in that order.
                foreach (DataRow dr in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Borderos.Add(new Bordero_Info()
                    {
                        Bordero_ID = Convert.ToInt32(dr["Bordero_ID"]),
                        Documento = dr["Bordero_Documento"].ToString(),
                        Validado = Convert.ToBoolean(dr["Validado"]),
                        Titulos = Convert.ToInt32(dr["Titulos"]),
                    });
                }

                foreach (DataRow dr in oSP.Retorno_DataSet.Tables[1].Rows)
                {
                    Titulo oItem = new Titulo();
                    oItem.Brti_ID = Convert.ToInt32(dr["Brti_ID"]);
                    oItem.Bordero_ID = Convert.ToInt32(dr["Bordero_ID"]);
                    oItem.Titulo_ID = Convert.ToInt32(dr["Titulo_ID"]);
                    oItem.Documento = dr["Documento"].ToString();
                    oItem.Vencimento = Convert.ToDateTime(dr["Vencimento"]);
                    oItem.Aprovado = Convert.ToBoolean(dr["Aprovado"]);
                    oItem.Valor_Autorizado = Convert.ToDecimal(dr["Valor_Autorizado"]);
                    oItem.Baixas = Convert.ToInt32(dr["Baixas"]);
                    oItem.Valor_Baixado = Convert.ToDecimal(dr["Valor_Baixado"]);
                    // A null last-payment date keeps DateTime.MinValue, which the paid-titles
                    // message treats as no date and sorts last.
                    if (dr["Ultima_Baixa"] != DBNull.Value)
                        oItem.Ultima_Baixa = Convert.ToDateTime(dr["Ultima_Baixa"]);
                    // Without a request, Envio_Requisicao stays 0 and Envio_Situacao stays empty.
                    if (dr["Envio_Requisicao"] != DBNull.Value)
                    {
                        oItem.Envio_Requisicao = Convert.ToInt64(dr["Envio_Requisicao"]);
                        oItem.Envio_Situacao = dr["Envio_Situacao"].ToString().Trim();
                    }

                    Titulos.Add(oItem);
                }

                // No borderô rows means the keys no longer match anything; the message text
                // depends on the mode.
                if (Borderos.Count == 0)
                    return new MensagemInformativa_Exception(
                        Operacao == eOperacao.Excluir_Bordero
                            ? "O borderô escolhido não foi localizado. Pode ter sido excluído por outro usuário."
                            : "Os títulos marcados não foram localizados em nenhum borderô. Podem ter sido removidos por outro usuário.");

                return null;
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Public wrapper that turns any exception thrown by _Validar into a return value.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                return _Validar();
            }
            catch (Exception ex) { return ex; }
        }

        /// <summary>
        /// Grava a exclusão em transação e registra o evento na auditoria.
        /// Antes de gravar, recarrega e valida o borderô para impedir duas exclusões no mesmo registro.
        /// </summary>
        public Exception Excluir(String sFonte)
        {
            try
            {
                // Blocks a second write through the same instance after a successful commit.
                if (Excluido)
                    return new MensagemInformativa_Exception("Esta exclusão já foi gravada.");

                // Tracks whether a rollback is due. It stays false if Transacao_Begin throws, and
                // goes back to false once the commit succeeds.
                Boolean bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    // Reloads and revalidates inside the transaction so the decision uses current
                    // data. A payment or bank request recorded after the user's load now blocks
                    // the write. A returned exception is thrown so it reaches the rollback.
                    Exception exc = _Carregar();
                    if (exc != null) throw exc;

                    exc = _Validar();
                    if (exc != null) throw exc;

                    if (Operacao == eOperacao.Excluir_Bordero)
                    {
                        // In this mode the load was filtered by one borderô ID, and _Carregar
                        // guarantees at least one row.
                        Bordero_Info info = Borderos[0];

                        // The audit entry is written before the delete and summarizes the borderô.
                        // It records the title count, the approved count, the total authorized
                        // value in N2 and the comma-joined title IDs. For example, 100 + 250.5
                        // gives 350.50, with the current culture's separators.
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Bordero_Excluido, sFonte,
                            info.Documento, info.Bordero_ID.ToString(), String.Empty, null,
                            new KeyValuePair<String, String>("Bordero", info.Bordero_ID.ToString()),
                            new KeyValuePair<String, String>("Validado", info.Validado ? "Sim" : "Não"),
                            new KeyValuePair<String, String>("Titulos", Titulos.Count.ToString()),
                            new KeyValuePair<String, String>("Aprovados", Titulos_Aprovados.ToString()),
                            new KeyValuePair<String, String>("Valor_Autorizado", Titulos.Sum(x => x.Valor_Autorizado).ToString("N2")),
                            new KeyValuePair<String, String>("Titulos_ID", String.Join(",", Titulos.Select(x => x.Titulo_ID))));

                        // Passing 0 sends a null link ID, leaving the borderô ID as the only
                        // filter.
                        _Executar_Exclusao(info.Bordero_ID, 0);
                    }
                    else
                    {
                        // Each title is audited and deleted under its own borderô ID, so marked
                        // titles from different borderôs are handled in one transaction.
                        foreach (Titulo oItem in Titulos)
                        {
                            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Bordero_Titulo_Removido, sFonte,
                                oItem.Documento, oItem.Brti_ID.ToString(), String.Empty, null,
                                new KeyValuePair<String, String>("Bordero", oItem.Bordero_ID.ToString()),
                                new KeyValuePair<String, String>("Titulo_ID", oItem.Titulo_ID.ToString()),
                                new KeyValuePair<String, String>("Vencimento", oItem.Vencimento.ToString("dd/MM/yyyy")),
                                new KeyValuePair<String, String>("Aprovado", oItem.Aprovado ? "Sim" : "Não"),
                                new KeyValuePair<String, String>("Valor_Autorizado", oItem.Valor_Autorizado.ToString("N2")));

                            _Executar_Exclusao(oItem.Bordero_ID, oItem.Brti_ID);
                        }
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                        myConexao.Transacao_Rollback();

                    throw;
                }

                Excluido = true;
                return null;
            }
            catch (Exception exc) { return exc; }
        }

        /// <summary>
        /// Runs the delete procedure for one borderô or, when iBrti_ID is positive, for one link;
        /// zero or less sends null.
        /// </summary>
        private void _Executar_Exclusao(Int32 iBordero_ID, Int32 iBrti_ID)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Exclusao_Bordero_Excluir");

            oSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, iBordero_ID);

            if (iBrti_ID > 0)
                oSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, iBrti_ID);
            else
                oSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, DBNull.Value);

            myConexao.Executar_Stored_Procedure(oSP);
        }

        /// <summary>
        /// Checks in order: open connection, loaded borderô, titles sent to the bank, then paid
        /// titles. Only the first blocking group is reported, so paid titles are not shown while
        /// bank titles remain.
        /// </summary>
        private Exception _Validar()
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para a exclusão do borderô.");

            if (Borderos.Count == 0)
                return new MensagemInformativa_Exception("Não existe borderô carregado.");

            //Título numa requisição de pagamento já enviada ao banco não pode ter o borderô alterado.
            List<Titulo> listBancarios = Titulos.Where(x => x.No_Banco).ToList();

            if (listBancarios.Count > 0)
            {
                StringBuilder sbBancarios = new StringBuilder();

                if (Operacao == eOperacao.Excluir_Bordero)
                    sbBancarios.Append(String.Format("O borderô {0} não pode ser excluído: {1} título(s) dele está(ão) numa requisição de pagamento enviada ao banco. ",
                        Borderos[0].Documento, listBancarios.Count));
                else
                    sbBancarios.Append(String.Format("{0} dos títulos marcados está(ão) numa requisição de pagamento enviada ao banco e não pode(m) sair do borderô. Nada foi removido. ",
                        listBancarios.Count));

                sbBancarios.Append("Cancele antes o pagamento pela tela Enviar ao Banco. Se o banco já pagou, consulte a requisição para baixar o título.");
                sbBancarios.AppendLine();
                sbBancarios.AppendLine();

                // Lists at most cntTitulos_Na_Mensagem titles, in load order.
                foreach (Titulo oItem in listBancarios.Take(cntTitulos_Na_Mensagem))
                    sbBancarios.AppendLine(String.Format("  - Título {0} com vencimento em {1:dd/MM/yyyy} (ID {2}): requisição {3}", oItem.Documento, oItem.Vencimento, oItem.Titulo_ID, oItem.Envio_Requisicao));

                if (listBancarios.Count > cntTitulos_Na_Mensagem)
                    sbBancarios.AppendLine(String.Format("  ... e mais {0} título(s) no banco.", listBancarios.Count - cntTitulos_Na_Mensagem));

                // TrimEnd drops the trailing line breaks added by AppendLine.
                return new MensagemInformativa_Exception(sbBancarios.ToString().TrimEnd());
            }

            //Título já pago tem ao menos uma baixa entre os movimentos do título.
            List<Titulo> listPagos = Titulos.Where(x => x.Tem_Baixa).OrderByDescending(x => x.Ultima_Baixa).ToList();
            if (listPagos.Count == 0)
                return null;

            StringBuilder sbPagos = new StringBuilder();

            if (Operacao == eOperacao.Excluir_Bordero)
                sbPagos.Append(String.Format("O borderô {0} não pode ser excluído: {1} título(s) dele já tem(têm) pagamento (baixa). ",
                    Borderos[0].Documento, listPagos.Count) +
                    "Exclua antes a baixa na aba Movimentos de cada título, ou tire do borderô só os títulos não pagos, pela visão Analítico (Remover Títulos).");
            else
                sbPagos.Append(String.Format("{0} dos títulos marcados já tem(têm) pagamento (baixa) e não pode(m) sair do borderô. ", listPagos.Count) +
                    "Desmarque esses títulos, ou exclua antes a baixa na aba Movimentos de cada um. Nada foi removido.");

            sbPagos.AppendLine();
            sbPagos.AppendLine();
            // The header is singular or plural depending on the count.
            sbPagos.AppendLine(listPagos.Count == 1 ? "Título pago:" : "Títulos pagos, do pagamento mais recente para o mais antigo:");

            foreach (Titulo oItem in listPagos.Take(cntTitulos_Na_Mensagem))
            {
                // MinValue means no payment date was loaded, so the date suffix is left out.
                String sData = oItem.Ultima_Baixa == DateTime.MinValue ? String.Empty : String.Format(" em {0:dd/MM/yyyy}", oItem.Ultima_Baixa);
                sbPagos.AppendLine(String.Format("  - Título {0} com vencimento em {1:dd/MM/yyyy} (ID {2}): pago {3:N2}{4}",
                    oItem.Documento, oItem.Vencimento, oItem.Titulo_ID, oItem.Valor_Baixado, sData));
            }

            if (listPagos.Count > cntTitulos_Na_Mensagem)
                sbPagos.AppendLine(String.Format("  ... e mais {0} título(s) pago(s).", listPagos.Count - cntTitulos_Na_Mensagem));

            return new MensagemInformativa_Exception(sbPagos.ToString().TrimEnd());
        }

        #endregion
    }
}
