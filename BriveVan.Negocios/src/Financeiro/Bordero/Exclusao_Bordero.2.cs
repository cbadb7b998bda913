/*
 * Loads, checks and deletes either a whole borderô or a chosen set of its title links (Brti_ID),
 * all through one shared state. Carregar_Bordero or Carregar_Titulos sets the mode in Operacao and
 * the keys, then _Carregar fills Borderos and Titulos from the first two tables of one stored
 * procedure. Validar runs _Validar on that loaded state and refuses when any title has a payment
 * (Baixas > 0). Excluir opens a transaction, reloads and revalidates, logs events and calls the
 * delete procedure once for the borderô or once per link, then commits and sets Excluido so a
 * repeat is refused. Each public method returns its failure as an Exception instead of throwing
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public partial class Exclusao_Bordero:ClasseBaseConexao
    {

        //-------------------------------------------------------
        public Exclusao_Bordero(clsSessao objSessao):base(objSessao)
        {
        }
        //-------------------------------------------------------
        public Exclusao_Bordero( clsSessao objSessao, string sString_Conexao):base(objSessao, sString_Conexao)
        {
        }
        //-------------------------------------------------------
        public Exclusao_Bordero(clsSessao objSessao, ConexaoSqlClient objConexao):base(objSessao, objConexao)
        {
        }
        //-------------------------------------------------------

        public eOperacao Operacao { get; private set; } = eOperacao.Excluir_Bordero;
        /// <summary>
        /// Filled by _Carregar from table 0. In Excluir_Bordero mode, Excluir reads only its first
        /// entry.
        /// </summary>
        public List<Bordero_Info> Borderos { get; private set; } = new List<Bordero_Info>();
        /// <summary>
        /// Filled from table 1. In Remover_Titulos mode, each entry becomes one removal call in
        /// Excluir.
        /// </summary>
        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();
        /// <summary>
        /// Set only after Excluir commits, and cleared by every load, so a new load allows a new
        /// Excluir.
        /// </summary>
        public bool Excluido { get; private set; } = false;
        /// <summary>
        /// Recounted from the current Titulos on each read; three titles with two approved give 2.
        /// The value goes into the borderô deletion event.
        /// </summary>
        public int Titulos_Aprovados { get { return Titulos.Count(x => x.Aprovado); } }

        /// <summary>
        /// Key for Excluir_Bordero mode; Carregar_Titulos sets it to zero so the two modes never
        /// share a stale key.
        /// </summary>
        private int myBordero_ID = 0;
        /// <summary>
        /// Link keys for Remover_Titulos mode, already without repeats; Carregar_Bordero empties
        /// it.
        /// </summary>
        private List<int> myBrti_ID = new List<int>();

        public Exception Carregar_Bordero(int iBordero_ID)
        {
            // Mode, key and link list are reset together, so _Carregar sees only the values from
            // this call.
            Operacao = eOperacao.Excluir_Bordero;
            myBordero_ID = iBordero_ID;
            myBrti_ID = new List<int>();

            return _Carregar();
        }

        public Exception Carregar_Titulos(List<int> listBrti_ID)
        {
            Operacao = eOperacao.Remover_Titulos;
            myBordero_ID = 0;
            // A null list becomes empty, which _Carregar rejects; Distinct drops repeats, so {7,
            // 7, 9} is sent as "7,9".
            myBrti_ID = (listBrti_ID ?? new List<int>()).Distinct().ToList();

            return _Carregar();
        }

        private Exception _Carregar()
        {
            try
            {
                // The lists are replaced before the checks, so a rejected or failed load leaves
                // them empty or partly filled and never holding the previous load.
                Borderos = new List<Bordero_Info>();
                Titulos = new List<Titulo>();
                Excluido = false;

                // Zero or negative IDs are rejected here, before any database call.
                if (Operacao == eOperacao.Excluir_Bordero && !(myBordero_ID > 0))
                    return new MensagemInformativa_Exception("Escolha o borderô a excluir.");
                if (Operacao == eOperacao.Remover_Titulos && myBrti_ID.Count == 0)
                    return new MensagemInformativa_Exception("Marque os títulos a remover do borderô.");

                var objSP = new Stored_Procedure("sp_Negocios_Exclusao_Bordero_Carregar");
                // Exactly one of the two filters gets a value and the other is sent as NULL; the
                // links travel as one comma-separated text such as "7,9".
                if (Operacao == eOperacao.Excluir_Bordero)
                {
                    objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, myBordero_ID);
                    objSP.Adicionar_Parametro("@brti_id_in", SqlDbType.NVarChar, DBNull.Value);
                }
                else
                {
                    objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, DBNull.Value);
                    objSP.Adicionar_Parametro("@brti_id_in", SqlDbType.NVarChar, string.Join(",", myBrti_ID));
                }
                myConexao.Carregar_Stored_Procedure(objSP);

                // Table 0 has one row per borderô found. Convert.ToInt32 and Convert.ToBoolean
                // throw on NULL in these columns, and the catch below returns that error.
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Borderos.Add(new Bordero_Info()
                    {
                        Bordero_ID = Convert.ToInt32(dr["Bordero_ID"])
                        ,
                        Documento = dr["Bordero_Documento"].ToString()
                        ,
                        Validado = Convert.ToBoolean(dr["Validado"])
                        ,
                        Titulos = Convert.ToInt32(dr["Titulos"])
                    });
                }

                // Table 1 has one row per title link. Ultima_Baixa is the only column checked for
                // NULL; when it is NULL it keeps DateTime.MinValue, which _Validar treats as
                // having no date.
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[1].Rows)
                {
                    Titulo titulo = new Titulo();
                    titulo.Brti_ID = Convert.ToInt32(dr["Brti_ID"]);
                    titulo.Bordero_ID = Convert.ToInt32(dr["Bordero_ID"]);
                    titulo.Titulo_ID = Convert.ToInt32(dr["Titulo_ID"]);
                    titulo.Documento = dr["Documento"].ToString();
                    titulo.Vencimento = Convert.ToDateTime(dr["Vencimento"]);
                    titulo.Aprovado = Convert.ToBoolean(dr["Aprovado"]);
                    titulo.Valor_Autorizado = Convert.ToDecimal(dr["Valor_Autorizado"]);
                    titulo.Baixas = Convert.ToInt32(dr["Baixas"]);
                    titulo.Valor_Baixado = Convert.ToDecimal(dr["Valor_Baixado"]);
                    if (dr["Ultima_Baixa"] != DBNull.Value)
                        titulo.Ultima_Baixa = Convert.ToDateTime(dr["Ultima_Baixa"]);
                    Titulos.Add(titulo);
                }

                // No borderô rows means the key or the links were not found; the message text
                // depends on the mode.
                if (Borderos.Count == 0)
                    return new MensagemInformativa_Exception(Operacao == eOperacao.Excluir_Bordero
                                   ? "O borderô escolhido não foi localizado. Pode ter sido excluído por outro usuário."
                                   : "Os títulos marcados não foram localizados em nenhum borderô. Podem ter sido removidos por outro usuário.");

                return null;
            }
            catch (Exception erro)
            {
                // Errors are returned, not thrown; Excluir throws them again so that its rollback
                // runs.
                return erro;
            }
        }

        //-------------------------------------------------------
        public Exception Validar()
        {
            try
            {
                // Checks only the state already loaded and does not query the database, which is
                // why Excluir repeats both the load and the check inside its transaction.
                return _Validar();
            }
            catch (Exception erro)
            {
                return erro;
            }
        }

        //-------------------------------------------------------
        public Exception Excluir(string sFonte)
        {
            try
            {
                // Prevents repeating a committed exclusion on the same loaded data; a new
                // Carregar_* call clears the flag.
                if (Excluido)
                    return new MensagemInformativa_Exception("Esta exclusão já foi gravada.");

                // Records whether Transacao_Begin succeeded and the transaction is still
                // uncommitted, so the catch rolls back only in that case.
                bool bTransacao = false;

                try
                {
                    //inicia a transação
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    //garante que os dados estão completos e que a validação foi refeita antes de excluir
                    Exception excRecarrega = this._Carregar();
                    // Returned errors are thrown so that the catch below rolls back; this also
                    // catches payments recorded after the caller's own Validar.
                    if (excRecarrega != null)
                        throw excRecarrega;
                    Exception excValida = this._Validar();
                    if (excValida != null)
                        throw excValida;

                    if (Operacao == eOperacao.Excluir_Bordero)
                    {
                        // _Carregar has already failed when no borderô was found, so index 0
                        // exists here.
                        Bordero_Info bordero = Borderos[0];

                        //registra evento
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Bordero_Excluido, sFonte
                            , bordero.Documento, bordero.Bordero_ID.ToString()
                            , string.Empty, null
                            , new KeyValuePair<string, string>("Bordero", bordero.Bordero_ID.ToString())
                            , new KeyValuePair<string, string>("Validado", bordero.Validado ? "Sim" : "Não")
                            , new KeyValuePair<string, string>("Titulos", Titulos.Count.ToString())
                            , new KeyValuePair<string, string>("Aprovados", Titulos_Aprovados.ToString())
                            , new KeyValuePair<string, string>("Valor_Autorizado", Titulos.Sum(x => x.Valor_Autorizado).ToString("N2"))
                            , new KeyValuePair<string, string>("Titulos_ID", string.Join(",", Titulos.Select(x => x.Titulo_ID))));

                        // Link ID 0 makes _Executar_Exclusao send @brti_id as NULL, which is the
                        // call for the whole borderô.
                        _Executar_Exclusao(bordero.Bordero_ID, 0);
                    }
                    else
                    {
                        // One event and one procedure call per link; each link passes its own
                        // Bordero_ID, so links from different borderôs are handled in the same
                        // loop.
                        foreach (Titulo titulo in Titulos)
                        {
                            //registra evento por título removido
                            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Bordero_Titulo_Removido, sFonte
                                , titulo.Documento, titulo.Brti_ID.ToString()
                                , string.Empty, null
                                , new KeyValuePair<string, string>("Bordero", titulo.Bordero_ID.ToString())
                                , new KeyValuePair<string, string>("Titulo_ID", titulo.Titulo_ID.ToString())
                                , new KeyValuePair<string, string>("Vencimento", titulo.Vencimento.ToString("dd/MM/yyyy"))
                                , new KeyValuePair<string, string>("Aprovado", titulo.Aprovado ? "Sim" : "Não")
                                , new KeyValuePair<string, string>("Valor_Autorizado", titulo.Valor_Autorizado.ToString("N2")));

                            _Executar_Exclusao(titulo.Bordero_ID, titulo.Brti_ID);
                        }
                    }

                    //termina a transação
                    myConexao.Transacao_Commit(false);
                    // Cleared right after the commit so the catch cannot roll back work that is
                    // already committed.
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao)
                        myConexao.Transacao_Rollback();
                    // Passed to the outer catch, which returns it; Excluido stays false, so
                    // Excluir can be called again.
                    throw;
                }

                // Reached only after a successful commit.
                Excluido = true;
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }

        //-------------------------------------------------------
        private void _Executar_Exclusao(int iBordero_ID, int iBrti_ID)
        {
            var objSP = new Stored_Procedure("sp_Negocios_Exclusao_Bordero_Excluir");
            objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, iBordero_ID);
            // A positive link ID targets one link; zero or a negative value sends NULL.
            if (iBrti_ID > 0)
                objSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, iBrti_ID);
            else
                objSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, DBNull.Value);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        //-------------------------------------------------------
        private const int cntTitulos_Na_Mensagem = 5;

        /// <summary>
        /// Returns null when the exclusion may go ahead, otherwise a message exception; it runs no
        /// query. At most cntTitulos_Na_Mensagem (5) paid titles are listed.
        /// </summary>
        private Exception _Validar()
        {
            // Excluir calls this inside its transaction, so a closed connection stops the
            // exclusion here.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para a exclusão do borderô.");

            if (Borderos.Count == 0)
                return new MensagemInformativa_Exception("Não existe borderô carregado.");

            // Titles with at least one payment, most recent payment first; titles with no payment
            // date keep DateTime.MinValue and sort last.
            var comBaixa = Titulos.Where(x => x.Tem_Baixa).OrderByDescending(x => x.Ultima_Baixa).ToList();
            // With no paid title, nothing blocks the exclusion.
            if (comBaixa.Count == 0)
                return null;

            var msg = new StringBuilder();
            // The advice depends on the mode: for a whole borderô it points to removing only the
            // unpaid titles, and for chosen links it states that nothing was removed.
            if (Operacao == eOperacao.Excluir_Bordero)
                msg.Append($"O borderô {Borderos[0].Documento} não pode ser excluído: {comBaixa.Count} título(s) dele já tem(têm) pagamento (baixa). " +
                           $"Exclua antes a baixa na aba Movimentos de cada título, ou tire do borderô só os títulos não pagos, pela visão Analítico (Remover Títulos).");
            else
                msg.Append($"{comBaixa.Count} dos títulos marcados já tem(têm) pagamento (baixa) e não pode(m) sair do borderô. " +
                           $"Desmarque esses títulos, ou exclua antes a baixa na aba Movimentos de cada um. Nada foi removido.");

            // Two line breaks separate the explanation from the list.
            msg.AppendLine();
            msg.AppendLine();
            msg.AppendLine(comBaixa.Count == 1 ? "Título pago:" : "Títulos pagos, do pagamento mais recente para o mais antigo:");
            // With 7 paid titles, 5 lines are listed and the line below adds "... e mais 2".
            foreach (Titulo titulo in comBaixa.Take(cntTitulos_Na_Mensagem))
            {
                // A missing payment date (MinValue) leaves out the " em dd/MM/yyyy" part instead
                // of printing the minimum date.
                string sUltimaBaixa = titulo.Ultima_Baixa == DateTime.MinValue
                                          ? string.Empty
                                          : $" em {titulo.Ultima_Baixa:dd/MM/yyyy}";
                msg.AppendLine($"  - Título {titulo.Documento} com vencimento em {titulo.Vencimento:dd/MM/yyyy} (ID {titulo.Titulo_ID}): pago {titulo.Valor_Baixado:N2}{sUltimaBaixa}");
            }
            if (comBaixa.Count > cntTitulos_Na_Mensagem)
                msg.AppendLine($"  ... e mais {comBaixa.Count - cntTitulos_Na_Mensagem} título(s) pago(s).");

            // TrimEnd removes the line break left by the last AppendLine.
            return new MensagemInformativa_Exception(msg.ToString().TrimEnd());
        }
        //-------------------------------------------------------
    }
}
