/*
 * Keeps the operation rows of the Process_Flow_Report table that belong to one production order,
 * or to one schedule of that order, grouped by a sequence number. Ficha_Circulante loads the list
 * of sequence numbers and passes calls down to the nested Sequencia. Sequencia loads, renumbers
 * and appends the operation rows of one sequence, and Ficha wraps a single row for reordering,
 * deletion, component assignment and collector suspension. Queries are scoped one of two ways: by
 * flcr_prom_fkey when a schedule key exists, otherwise by the order key with flcr_prom_fkey NULL.
 * Many methods return null on success, return a MensagemInformativa_Exception when a rule blocks
 * the action, and rethrow database errors. Wherever rows are reordered or renumbered,
 * Verificar_Divergencia_Convergencia is called to rewrite the divergent and convergent links of
 * that sequence.
 */
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Bancario.OFX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.FCI;
using CALTARIX.IO;
using CALTARIX.NFe.Schemas;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Utilitarios;
using BriveVan.Objetos.Utilitarios.Customizacoes;
using BriveVan.Objetos.Utilitarios.DTO.API;
using BriveVan.Objetos.Utilitarios.XMLNFe;
using BriveVan.Objetos.Utilitarios.XMLNFe.NFR4;
using BriveVan.Objetos.Utilitarios.XMLNFe.NFR4.XSD;
using BriveVan.Objetos.Utilitarios.XMLNFe.XSD;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;

namespace BriveVan.Negocios.Producao
{
    /// <summary>
    /// Holds the sequences of one order or schedule. It uses the session and connection kept by
    /// ClasseBaseConexao (mySessao, myConexao), and it raises PropertyChanged only for Sequencias.
    /// </summary>
    public class Ficha_Circulante : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Null when the sheet belongs only to a production order. The non-null case decides, in
        /// Carregar and Carregar_Sequencia, that queries are keyed by the schedule.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao;
        /// <summary>
        /// Always set by both constructors, so Pror_Pkey can read it without a null check.
        /// </summary>
        private clsOrdem_Producao myOrdem_Producao;
        //---
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is given. The
        /// call sites shown here all pass nameof(Sequencias) explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string Texto_Sql(string sValor)
        {
            return (sValor ?? string.Empty).Replace("'", "''");
        }
        //---
        public string Prom_Pkey
        {
            // Returns an empty string rather than null for an order-only sheet. Callers then use
            // IsNullOrWhiteSpace on it to choose order scoping.
            get
            {
                if (myProgramacao == null)
                    return string.Empty;

                return myProgramacao.Pkey;
            }
        }

        /// <summary>
        /// Private setter, so the schedule is fixed by the constructor.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao
        {
            get
            {
                return myProgramacao;
            }
            private set
            {
                myProgramacao = value;
            }
        }
        //---
        public string Pror_Pkey
        {
            // Needs no null guard, because both constructors assign myOrdem_Producao.
            get => myOrdem_Producao.Pkey;
        }

        /// <summary>
        /// The instance built in the constructor and loaded through Carregar, not the object the
        /// caller passed in.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                return myOrdem_Producao;
            }
            private set
            {
                myOrdem_Producao = value;
            }
        }
        //---
        public int Sequencia_Maxima_Numero { get => Sequencias.Count - 1; }
        /// <summary>
        /// Starts empty, so Sequencia_Maxima_Numero is -1 until Carregar or Abrir_Sequencia adds
        /// items.
        /// </summary>
        List<Sequencia> mySequencias = new List<Sequencia>();
        /// <summary>
        /// The list position is also used as the sequence number: Carregar_Sequencia and
        /// Resetar_Numero_Operacoes index it with the number they receive. Positions and numbers
        /// match only when the loaded numbers run 0, 1, 2 without gaps.
        /// </summary>
        public List<Sequencia> Sequencias
        {
            get => mySequencias;
            // Replacing the whole list is the only change that notifies here; Add calls on the
            // list raise nothing.
            set
            {
                mySequencias = value;
                NotifyPropertyChanged(nameof(Sequencias));
            }
        }
        //---
        public Ficha_Circulante(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao Ordem_Producao, clsOrdem_Producao_Programacao Programacao) : base(objSessao, objConexao)
        {
            // Copies only ID and Pkey into new objects bound to this class's session and
            // connection, so later loads use this connection and not the caller's objects.
            myProgramacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
            myProgramacao.ID = Programacao.ID;
            myProgramacao.Pkey = Programacao.Pkey;
            //---
            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
            // Carregar runs right after the keys are copied, because it needs them to find the
            // order.
            myOrdem_Producao.ID = Ordem_Producao.ID;
            myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            //---
            myOrdem_Producao.Carregar();
            clsProduto Produto = myOrdem_Producao.Produto;
        }

        /// <summary>
        /// Overload for a sheet without a schedule: myProgramacao stays null, and every query from
        /// this instance is then scoped by the order key.
        /// </summary>
        public Ficha_Circulante(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao Ordem_Producao) : base(objSessao, objConexao)
        {
            myProgramacao = null;
            //---
            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
            // Same key copy and load as the schedule overload.
            myOrdem_Producao.ID = Ordem_Producao.ID;
            myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            //---
            myOrdem_Producao.Carregar();
            clsProduto Produto = myOrdem_Producao.Produto;
        }

        /// <summary>
        /// Fills Sequencias with one empty Sequencia per row returned by the procedure. Each item
        /// holds only its number and keys; its operation rows are read later by Carregar_Sequencia.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                string sProm_Pkey = string.Empty;
                // Exactly one of the two keys is sent and the other is DBNull. The schedule key
                // wins when it exists.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Carregar_Pegar_Numeros_Sequencia");
                // sProm_Pkey stays empty for an order-only sheet, and that empty value is then
                // handed to every Sequencia built below.
                if (myProgramacao != null)
                {
                    sProm_Pkey = myProgramacao.Pkey;
                    sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProgramacao.Pkey));
                }
                else
                {
                    sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey));
                    sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }

                // The row set is read from Tables[0] of the returned DataSet.
                myConexao.Carregar_Stored_Procedure(sp);
                //---
                mySequencias = new List<Sequencia>();
                // Assigning the field instead of the property means this reload raises no
                // PropertyChanged. Rows are added in the order the procedure returns them, and
                // that order sets each list position.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each flcr_sequencia value becomes the number of a new Sequencia. With rows
                    // 0, 1, 2 the list holds three items whose positions equal their numbers.
                    Sequencia sequencia = new Sequencia(System.Convert.ToInt32(dr["flcr_sequencia"]), myOrdem_Producao.Pkey, sProm_Pkey);
                    Sequencias.Add(sequencia);
                }
                // Success is a null return. Any exception is rethrown by the catch block, not
                // returned.
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends a new sequence numbered one past the highest position. It is kept only in
        /// memory; no row is written here.
        /// </summary>
        public void Abrir_Sequencia()
        {
            // Example: with sequences 0 to 2, Count is 3, Sequencia_Maxima_Numero is 2 and the new
            // number is 3. On an empty list the maximum is -1, so the first sequence gets number
            // 0.
            Sequencia objSequencia = new Sequencia(Sequencia_Maxima_Numero + 1, Pror_Pkey, Prom_Pkey);
            Sequencias.Add(objSequencia);
        }

        /// <summary>
        /// Loads the operation rows of one sequence into its Ficha list, then notifies listeners.
        /// The default of 0 lets a caller load the first sequence without knowing the count.
        /// </summary>
        public Exception Carregar_Sequencia(int iSequencia_Numero = 0)
        {
            try
            {
                // x stays null when the sheet has no sequences and 0 was asked for. So an empty
                // sheet returns success with nothing loaded, instead of an error.
                Exception x = null;
                // Checa se o parametro é valido
                if (iSequencia_Numero > Sequencias.Count - 1 || iSequencia_Numero < 0)
                {
                    // a iniciar não podemos dar erro.
                    if (!(iSequencia_Numero == 0 && Sequencias.Count == 0))
                        x = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                }
                else
                {
                    // The schedule key is passed when present; otherwise an empty string, which
                    // makes Sequencia.Carregar scope by the order key.
                    if (myProgramacao != null)
                        x = Sequencias[iSequencia_Numero].Carregar(myOrdem_Producao.Pkey, myProgramacao.Pkey, myConexao);
                    else
                        x = Sequencias[iSequencia_Numero].Carregar(myOrdem_Producao.Pkey, string.Empty, myConexao);

                    // Listeners hear about the change only when the load succeeded.
                    // Sequencia.Carregar returns its exceptions instead of throwing them, so a
                    // failure comes back through x.
                    if (x == null)
                        NotifyPropertyChanged(nameof(Sequencias));
                }

                return x;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Renumbers the operations of one sequence in the database, then reloads that sequence so
        /// Ficha reflects the new orders and codes.
        /// </summary>
        public Exception Resetar_Numero_Operacoes(int iSequencia_Numero)
        {
            try
            {
                Exception x = null;
                // Checa se o parametro é valido
                if (iSequencia_Numero > Sequencias.Count - 1 || iSequencia_Numero < 0)
                    x = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                else
                {
                    // Sequencia.Resetar_Numero_Operacoes also rewrites the divergent and
                    // convergent links. The reload below runs only if both steps succeeded.
                    x = Sequencias[iSequencia_Numero].Resetar_Numero_Operacoes(myConexao);
                    // Reloading also raises PropertyChanged for Sequencias, through
                    // Carregar_Sequencia.
                    if (x == null)
                       x = Carregar_Sequencia(iSequencia_Numero);
                }

                return x;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends -1 as the sequence number to the same procedure the static Excluir overloads call
        /// with -1.
        /// </summary>
        public Exception Excluir_Sequencia()
        {
            // -1 always passes the range check below, because Count - 1 is never less than -1, so
            // the value reaches the procedure unchanged.
            return Excluir_Sequencia(-1);
        }

        /// <summary>
        /// Only numbers above the last list position are rejected here; negative numbers go to the
        /// procedure as they are.
        /// </summary>
        public Exception Excluir_Sequencia(int iSequencia_Numero)
        {
            try
            {
                Exception x = null;
                //---
                if (iSequencia_Numero > Sequencias.Count - 1)
                    x = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                else
                {
                    // Sequence 0 cannot be deleted while any other sequence exists. For example,
                    // with sequences 0 and 1, Sequencia_Maxima_Numero is 1 and deleting 0 is
                    // refused.
                    if (iSequencia_Numero == 0 && Sequencia_Maxima_Numero > 0)
                    {
                        x = new MensagemInformativa_Exception("Existem sequências divergindo de uma ou mais operações da Sequência [0]. Elimine essas sequências primeiro.");
                    }
                    else
                    {
                        // The list in Sequencias is not changed here; callers need to call
                        // Carregar again to see the result.
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");
                        // Chooses scoping by whether the Prom_Pkey text is non-blank. Carregar
                        // instead checks myProgramacao for null; both give the same answer, since
                        // Prom_Pkey is empty exactly when myProgramacao is null.
                        if (!string.IsNullOrWhiteSpace(Prom_Pkey))
                        {
                            sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                            sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey));
                        }
                        else
                        {
                            sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pror_Pkey));
                            sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        }
                        // The number goes to the procedure as an int parameter, so no string
                        // building is involved.
                        sp.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, iSequencia_Numero);
                        myConexao.Executar_Stored_Procedure(sp);
                    }
                }

                return x;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Static form that needs no loaded instance: it sends the schedule key with -1 as the
        /// sequence number, the same call that Excluir_Sequencia() makes for a scheduled sheet.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsOrdem_Producao_Programacao programacao)
        {
            try
            {
                // Runs on the caller's connection. This method neither opens nor closes it.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey));

                // -1 is the same value the parameterless Excluir_Sequencia sends.
                sp.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, -1);
                objConexao.Executar_Stored_Procedure(sp);

                return null;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Order-key twin of the overload above; it sends a NULL schedule key.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsOrdem_Producao ordem_producao)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ordem_producao.Pkey));
                sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

                // Same -1 sequence value as the schedule overload.
                sp.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, -1);
                objConexao.Executar_Stored_Procedure(sp);

                return null;

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the number of pending components as the row count of
        /// Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha.
        /// </summary>
        public Exception Pegar_Quantidade_Componentes_Pendentes_Atribuicao_Na_Ficha(out decimal dQuantidade)
        {
            // -1 is set first so the out value is defined if a non-null exception comes back. The
            // called method either returns null or throws, so in practice the count is always
            // replaced.
            dQuantidade = -1;
            // The table itself is discarded; only its Rows.Count is kept.
            Exception x = Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados);
            if (x == null)
                dQuantidade = dados.Rows.Count;

            return x;
        }

        /// <summary>
        /// Returns the procedure's first table as is; dados is null when an exception is thrown
        /// before the assignment.
        /// </summary>
        public Exception Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados)
        {
            dados = null;
            try
            {
                // Scoped like the other methods: schedule key if non-blank, otherwise the order
                // key.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha");

                if (!string.IsNullOrWhiteSpace(Prom_Pkey))
                {
                    sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey));
                }
                else
                {
                    sp.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pror_Pkey));
                    sp.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }

                myConexao.Carregar_Stored_Procedure(sp);
                // The DataTable stays attached to the stored procedure's DataSet; no copy is made
                // here.
                dados = sp.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Links a product with a quantity to one operation row (sFlcr_Pkey). Guid.Parse throws
        /// FormatException if sFlcr_Pkey is not a GUID.
        /// </summary>
        public Exception Atribuir_Componente(string sFlcr_Pkey, string sProd_Pkey, decimal dQuantidade)
        {
            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Atribuir_Componente");
                // The row key is sent as a UniqueIdentifier, while the product key below is sent
                // as Char, matching the types the procedure is given.
                sp.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sFlcr_Pkey));
                // Passed as text with no GUID parsing, so any string is accepted here.
                sp.Adicionar_Parametro("@flcri_prod_fkey", SqlDbType.Char, sProd_Pkey);
                sp.Adicionar_Parametro("@flcri_qtde", SqlDbType.Decimal, dQuantidade);

                myConexao.Executar_Stored_Procedure(sp);

                return null;
            }
            catch
            {
                throw;
            }
        }
   
        /// <summary>
        /// Instance shortcut that fills in this sheet's schedule and order keys.
        /// </summary>
        public Exception Verificar_Divergencia_Convergencia(int iSequencia_Numero, string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao = null)
        {
            // Passes Prom_Pkey before Pror_Pkey, matching the static overload's parameter order.
            return Verificar_Divergencia_Convergencia(iSequencia_Numero, Prom_Pkey, Pror_Pkey, sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);
        }

        /// <summary>
        /// Rewrites the divergent and convergent links of one sequence. It clears both columns on
        /// every row of the sequence, then sets the divergent key on the row with the lowest
        /// flcr_oper_code and the convergent key on the row with the highest. Sequence 0 is
        /// skipped.
        /// </summary>
        public static Exception Verificar_Divergencia_Convergencia(int iSequencia_Numero, string sProm_Pkey, string sPror_Pkey, string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            bool bInTransacao = false;
            try
            {
                // Sequence 0 never carries links: this method returns at once, and
                // Sequencia.Carregar clears both keys for it.
                if (iSequencia_Numero == 0)
                    return null;

                // When no connection is given, this method owns the new one and closes it in catch
                // and in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                string sUltimaOperDaSequencia = string.Empty;
                string sPrimeiraOperDaSequencia = string.Empty;

                // Finds the row with the lowest flcr_oper_code, whose key is stored in
                // sUltimaOperDaSequencia and later receives the divergent key.
                StringBuilder sqlSB = new StringBuilder();
                // The scope rule matches the rest of the class: schedule key when given, otherwise
                // order key with flcr_prom_fkey NULL. Texto_Sql escapes the keys inside the
                // literal.
                sqlSB.AppendLine("SELECT TOP 1 flcr_pkey");
                sqlSB.AppendLine("FROM Process_Flow_Report");
                if (!sProm_Pkey.IsNullOrWhiteSpace())
                    sqlSB.AppendLine("WHERE flcr_prom_fkey = '" + Texto_Sql(sProm_Pkey) + "'");
                else
                    sqlSB.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Texto_Sql(sPror_Pkey) + "'");
                sqlSB.AppendLine($"    AND flcr_sequencia = {iSequencia_Numero}");
                // With ASC and TOP 1, codes 10, 20 and 30 give the row coded 10.
                sqlSB.AppendLine("ORDER BY flcr_oper_code ASC");

                // With no rows the key stays empty, and the divergent update below is skipped.
                DataSet ds = objConexao.Carregar_DataSet(sqlSB.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                    sUltimaOperDaSequencia = ds.Tables[0].Rows[0]["flcr_pkey"].ToString();
                else
                    sUltimaOperDaSequencia = string.Empty;

                // descobrindo a primeira operação da sequencia
                sqlSB = new StringBuilder();
                // Same scope, reversed order: codes 10, 20 and 30 give the row coded 30, stored in
                // sPrimeiraOperDaSequencia for the convergent key.
                sqlSB.AppendLine("SELECT TOP 1 flcr_pkey");
                sqlSB.AppendLine("FROM Process_Flow_Report");
                if (!sProm_Pkey.IsNullOrWhiteSpace())
                    sqlSB.AppendLine("WHERE flcr_prom_fkey = '" + Texto_Sql(sProm_Pkey) + "'");
                else
                    sqlSB.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Texto_Sql(sPror_Pkey) + "'");
                sqlSB.AppendLine($"    AND flcr_sequencia = {iSequencia_Numero}");
                // For a sequence with a single row, both queries return the same row, which then
                // receives both keys.
                sqlSB.AppendLine("ORDER BY flcr_oper_code DESC");

                ds = objConexao.Carregar_DataSet(sqlSB.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                    sPrimeiraOperDaSequencia = ds.Tables[0].Rows[0]["flcr_pkey"].ToString();
                else
                    sPrimeiraOperDaSequencia = string.Empty;

                //---
                objConexao.Transacao_Begin();
                // Marks the transaction as begun so the catch block rolls back only when there is
                // something to roll back.
                bInTransacao = true;

                // The clear runs first: if a divergent key is not supplied, or the sequence is
                // empty, the rows are left with NULL links instead of old values.
                SQLEdit SQLUpdate = new SQLEdit();
                //---
                if (!sProm_Pkey.IsNullOrWhiteSpace())                
                    SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_prom_fkey = '{Texto_Sql(sProm_Pkey)}' AND flcr_sequencia = {iSequencia_Numero}", SQLEdit.eType.Editing);                
                else
                    SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{Texto_Sql(sPror_Pkey)}' AND flcr_sequencia = {iSequencia_Numero}", SQLEdit.eType.Editing);
                //---
                SQLUpdate.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                // The NULL text goes through the Sql_Function field type, which is how this code
                // writes a raw SQL expression instead of a quoted string.
                SQLUpdate.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                SQLUpdate.CreateSQL();          
                objConexao.Executar_Sql(SQLUpdate.SQL);


                // The divergent key is written only when both the target row and a key exist.
                if (!sUltimaOperDaSequencia.IsNullOrWhiteSpace() && !sFlcr_divergente_flcr_fkey.IsNullOrWhiteSpace())
                {
                    SQLUpdate = new SQLEdit();
                    SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{sUltimaOperDaSequencia}'", SQLEdit.eType.Editing);
                    SQLUpdate.Fd("flcr_divergente_flcr_fkey", sFlcr_divergente_flcr_fkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    SQLUpdate.CreateSQL();
                    objConexao.Executar_Sql(SQLUpdate.SQL);
                }

                // Unlike the divergent step, this one checks only for a target row, so the
                // convergent column is written even when sFlcr_convergente_flcr_fkey is empty.
                if (!sPrimeiraOperDaSequencia.IsNullOrWhiteSpace())
                {
                    SQLUpdate = new SQLEdit();
                    SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{sPrimeiraOperDaSequencia}'", SQLEdit.eType.Editing);
                    SQLUpdate.Fd("flcr_convergente_flcr_fkey", sFlcr_convergente_flcr_fkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    SQLUpdate.CreateSQL();
                    objConexao.Executar_Sql(SQLUpdate.SQL);
                }

                // Commit(false) ends the transaction begun above; reads happened before it, so
                // only the three updates are inside the transaction.
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch
            {
                // Rollback happens only after Transacao_Begin, and only if the connection is still
                // open.
                if (bInTransacao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Transacao_Rollback();

                // A connection the caller passed in is never closed here, only one this method
                // opened.
                if (bFecharConexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();

                throw;
            }
            finally
            {
                // Repeats the close in finally for the success path; a second check on
                // Estado_Conexao keeps it from closing twice.
                if (bFecharConexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the fabrication route the procedure reports for the product, fully loaded, or
        /// null when it returns no row.
        /// </summary>
        public static clsRota_Fabricacao Pegar_Rota_Padrao(clsProduto produto, ConexaoSqlClient objConexao = null)
        {
            bool bFecharConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                // The product key is sent as Char, like the other product keys in this file.
                Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Ficha_Circulante_Pegar_Rota_Padrao");
                sprocCarregar.Adicionar_Parametro("@rtprd_prod_fkey", SqlDbType.Char, produto.Pkey);
                objConexao.Carregar_Stored_Procedure(sprocCarregar);

                // Only the first row is used when several come back.
                if (sprocCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // The route is built with the current global session and the connection in
                    // use, so its Carregar runs before this method closes any connection it owns.
                    clsRota_Fabricacao objRota_Carregar = new clsRota_Fabricacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objRota_Carregar.ID = sprocCarregar.Retorno_DataSet.Tables[0].Rows[0]["rtprd_rotaf_id"].ToString();
                    objRota_Carregar.Carregar();
                    return objRota_Carregar;
                }

                // A null return here means no route was found, not an error; errors are rethrown.
                return null;
            }
            catch
            {
                if (bFecharConexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                throw;
            }
            finally
            {
                if (bFecharConexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
            }
        }




        /// <summary>
        /// One numbered sequence: its operation rows (Ficha) and the keys of the rows its divergent
        /// and convergent links point to.
        /// </summary>
        public class Sequencia
        {
            /// <summary>
            /// Set only by the constructor, so a Sequencia keeps its number for life.
            /// </summary>
            public int Sequencia_Numero { get; private set; } = 0;
            //---
            public string Operacao_Divergente_flcr_pkey { get; set; } = string.Empty;
            /// <summary>
            /// Read-only display text. Each read opens a new connection and queries the row, so
            /// binding it to a grid costs one query per read.
            /// </summary>
            public string Operacao_Divergente
            {
                get
                {
                    string sRetorno;
                    // A blank key gives a fixed text instead of a query.
                    if (Operacao_Divergente_flcr_pkey.IsNullOrWhiteSpace())
                        sRetorno = "N/A - SEM OPERAÇÃO DIVERGENTE";
                    else
                    {
                        // Opens with the global connection string, not the sheet's connection, and
                        // closes it after the single query.
                        ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                        StringBuilder sqlSB = new StringBuilder();
                        sqlSB.AppendLine("SELECT CAST(flcr_oper_code AS VARCHAR(MAX)) + ' | ' + oper_desc");
                        sqlSB.AppendLine("FROM Process_Flow_Report");
                        sqlSB.AppendLine("INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey");
                        sqlSB.AppendLine("WHERE Process_Flow_Report.flcr_pkey = '" + Texto_Sql(Operacao_Divergente_flcr_pkey) + "'");

                        // Returns the operation code and description joined by " | ", for example
                        // "20 | " followed by the description text.
                        sRetorno = objConexao.Pegar_Campo(sqlSB.ToString()).ToString();
                        objConexao.Fechar();
                    }
                    return sRetorno;
                } 
            }
            //---
            public string Operacao_Convergente_flcr_pkey { get; set; } = string.Empty;
            /// <summary>
            /// Same pattern as Operacao_Divergente for the convergent key; a blank key gives its
            /// own fixed text.
            /// </summary>
            public string Operacao_Convergente
            {
                get
                {
                    string sRetorno;
                    // The two properties differ in their empty-key text; the query is otherwise
                    // the same.
                    if (Operacao_Convergente_flcr_pkey.IsNullOrWhiteSpace())
                        sRetorno = "ERRO - SEM OPERAÇÃO CONVERGENTE";
                    else
                    {
                        ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                        StringBuilder sqlSB = new StringBuilder();
                        sqlSB.AppendLine("SELECT CAST(flcr_oper_code AS VARCHAR(MAX)) + ' | ' + oper_desc");
                        sqlSB.AppendLine("FROM Process_Flow_Report");
                        sqlSB.AppendLine("INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey");
                        sqlSB.AppendLine("WHERE Process_Flow_Report.flcr_pkey = '" + Texto_Sql(Operacao_Convergente_flcr_pkey) + "'");

                        sRetorno = objConexao.Pegar_Campo(sqlSB.ToString()).ToString();
                        objConexao.Fechar();
                    }
                    return sRetorno;
                } 
            }
            //---
            public List<Ficha> Ficha { get; private set; } = new List<Ficha>();
            //---
            private string myPror_Pkey = string.Empty;
            /// <summary>
            /// Together with myPror_Pkey, chooses between schedule and order scoping in
            /// Resetar_Numero_Operacoes and Adicionar_Operacao.
            /// </summary>
            private string myProm_Pkey = string.Empty;
            //---
            public Sequencia(int Numero, string sPror_Pkey, string sProm_Pkey)
            {
                // Keys set here let Adicionar_Operacao run before Carregar, for example on a
                // sequence made by Abrir_Sequencia.
                myProm_Pkey = sProm_Pkey;
                myPror_Pkey = sPror_Pkey;
                Sequencia_Numero = Numero;
            }

            /// <summary>
            /// Reloads the operation rows of this sequence into Ficha and, for numbers above 0, its
            /// link keys. Exceptions are caught and returned, not thrown.
            /// </summary>
            public Exception Carregar(string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao = null)
            {
                // Overwrites the stored keys with the ones passed in, so later calls on this
                // object use them.
                myPror_Pkey = sPror_Pkey;
                myProm_Pkey = sProm_Pkey;
                bool bFecharConexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bFecharConexao = true;
                    }

                    // The procedure receives one scope key plus the sequence number, and returns
                    // the operation rows in its first table.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Carregar");
                    // Here the check is on the parameter, not the field, though both now hold the
                    // same value.
                    if (!sProm_Pkey.IsNullOrWhiteSpace())
                    {
                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
                    }
                    else
                    {
                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    sprocCarregar.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);
                    
                    objConexao.Carregar_Stored_Procedure(sprocCarregar);

                    // A new list replaces the old one, so rows deleted in the database disappear
                    // on reload.
                    Ficha = new List<Ficha>();
                    // Each row becomes one Ficha, filled the same way as in Ficha.Carregar, and
                    // kept in the order the procedure returns.
                    foreach (DataRow dr in sprocCarregar.Retorno_DataSet.Tables[0].Rows)
                    {
                        Ficha objFicha = new Ficha();
                        objFicha.GridCol_flcr_pkey = dr["flcr_pkey"].ToString();
                        objFicha.GridCol_Sequencia = System.Convert.ToInt32(dr["flcr_sequencia"]);
                        objFicha.GridCol_flcr_prom_fkey = dr["flcr_prom_fkey"].ToString();
                        objFicha.GridCol_flcr_pror_fkey = dr["flcr_pror_fkey"].ToString();
                        objFicha.GridCol_flcr_oper_fkey = dr["flcr_oper_fkey"].ToString();
                        objFicha.GridCol_flcr_ouqu_fkey = dr["flcr_ouqu_fkey"].ToString();
                        objFicha.GridCol_prod_desc = dr["prod_desc"].ToString();
                        objFicha.GridCol_flcr_oper_code = dr["flcr_oper_code"].ToString();
                        objFicha.GridCol_oper_desc = dr["oper_desc"].ToString();
                        objFicha.GridCol_Equipamento = dr["Equipamento"].ToString();
                        objFicha.GridCol_flcr_tempo_padrao = System.Convert.ToDecimal(dr["flcr_tempo_padrao"]);
                        objFicha.GridCol_flcr_tempo_setup = System.Convert.ToDecimal(dr["flcr_tempo_setup"]);
                        // "S" maps to Msg_00004 and anything else to Msg_00003.
                        // Ficha.GridCol_Ignorar_Centro_Trabalho_Bool later compares against
                        // Msg_00004, so the two stay consistent.
                        if (dr["Ignorar_CC"].ToString() == "S")
                            objFicha.GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00004;
                        else
                            objFicha.GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00003;                        
                        objFicha.GridCol_CodBar = dr["flcr_id"].ToString();
                        objFicha.GridCol_flcr_prfl_fkey = dr["flcr_prfl_fkey"].ToString();
                        objFicha.GridCol_oper_bloqueio = System.Convert.ToBoolean(dr["oper_bloqueio"]);
                        objFicha.GridCol_flcr_order = Convert.ToInt32(dr["flcr_order"]);
                        objFicha.GridCol_Operacao_Numero = dr["Sequencia"].ToString();
                        objFicha.GridCol_Orientacao_Fabricacao = dr["flcr_orientacao_fabricacao"].ToString();
                        objFicha.GridCol_Coletor_Em_Suspensao = System.Convert.ToBoolean(dr["flcr_coletor_bloqueado"]);
                        objFicha.GridCol_Coletor_Em_Suspensao_Observacoes = dr["flcr_coletor_bloqueado_memo"].ToString();

                        Ficha.Add(objFicha);
                    }

                    // Sequence 0 has no links; clearing here keeps old values from surviving a
                    // reload.
                    if (Sequencia_Numero == 0)
                    {
                        Operacao_Divergente_flcr_pkey = string.Empty;
                        Operacao_Convergente_flcr_pkey = string.Empty;
                    }
                    else
                    {
                        // This procedure returns two tables: Tables[0] holds the divergent key and
                        // Tables[1] the convergent key.
                        Stored_Procedure spPegarDivergenciaConvergencia = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Pegar_Divergencia_Convergencia");
                        if (!sProm_Pkey.IsNullOrWhiteSpace())
                        {
                            spPegarDivergenciaConvergencia.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                            spPegarDivergenciaConvergencia.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
                        }
                        else
                        {
                            spPegarDivergenciaConvergencia.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                            spPegarDivergenciaConvergencia.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        }
                        spPegarDivergenciaConvergencia.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);

                        objConexao.Carregar_Stored_Procedure(spPegarDivergenciaConvergencia);
                        
                        // If a table is empty the old key is kept, because nothing is assigned in
                        // that case.
                        if (spPegarDivergenciaConvergencia.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            Operacao_Divergente_flcr_pkey = spPegarDivergenciaConvergencia.Retorno_DataSet.Tables[0].Rows[0]["Divergente_flcr_pkey"].ToString();
                        }

                        // Reading Tables[1] assumes the procedure always returns a second table.
                        if (spPegarDivergenciaConvergencia.Retorno_DataSet.Tables[1].Rows.Count > 0)
                        {
                            Operacao_Convergente_flcr_pkey = spPegarDivergenciaConvergencia.Retorno_DataSet.Tables[1].Rows[0]["Convergente_flcr_pkey"].ToString();
                        }
                    }

                    // Only a connection this method opened is closed here. A connection passed in
                    // stays open for the caller.
                    if (bFecharConexao)
                        objConexao.Fechar();

                    return null;
                }
                catch (Exception x)
                {
                    // On failure the connection is closed if it is open, even one the caller
                    // passed in. The exception is then returned as the result.
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                    return x;
                }
            }

            /// <summary>
            /// Renumbers the sequence's rows in the order the load procedure returns them, then
            /// relinks the sequence. For three rows the result is orders 1, 2, 3 and codes 10, 20,
            /// 30.
            /// </summary>
            public Exception Resetar_Numero_Operacoes(ConexaoSqlClient objConexao = null)
            {
                bool bFecharConexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bFecharConexao = true;
                    }

                    // The first procedure reads the rows; each row is then updated with a separate
                    // procedure call on the same connection, outside any transaction.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Carregar");
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                    {
                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey));
                    }
                    else
                    {
                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPror_Pkey));
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    sprocCarregar.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);
                    
                    objConexao.Carregar_Stored_Procedure(sprocCarregar);


                    // iCont counts orders from 1; iContFlcr_oper_code starts at 10 and steps by
                    // 10, so each code is always ten times its order.
                    int iCont = 1;
                    int iContFlcr_oper_code = 10;
                    // The foreach keeps iterating the DataSet's rows even though sprocCarregar is
                    // reassigned inside the loop, because the enumerator was taken before the loop
                    // began.
                    foreach (DataRow dr in sprocCarregar.Retorno_DataSet.Tables[0].Rows)
                    {
                        sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Atualizar");
                        sprocCarregar.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["flcr_pkey"].ToString()));
                        sprocCarregar.Adicionar_Parametro("@flcr_oper_code", SqlDbType.Int, iContFlcr_oper_code);
                        sprocCarregar.Adicionar_Parametro("@flcr_order", SqlDbType.Int, iCont);
                        objConexao.Executar_Stored_Procedure(sprocCarregar);

                        iCont = iCont + 1;
                        iContFlcr_oper_code = iContFlcr_oper_code + 10;
                    }

                    // The owned connection is closed before the relink call, which then opens its
                    // own.
                    if (bFecharConexao)
                        objConexao.Fechar();

                    // Passes the keys loaded by the last Carregar, so the same links are put back
                    // onto the new lowest- and highest-code rows. No connection is passed, so the
                    // relink always runs on a connection of its own.
                    return Ficha_Circulante.Verificar_Divergencia_Convergencia(Sequencia_Numero, myProm_Pkey, myPror_Pkey, this.Operacao_Divergente_flcr_pkey, Operacao_Convergente_flcr_pkey);
                }
                catch (Exception x)
                {
                    // Like Carregar, this closes any open connection on failure, including one the
                    // caller passed in.
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                    return x;
                }
            }

            /// <summary>
            /// Appends one operation row to this sequence, after the current last order, with NULL
            /// links. The row's order and code come from the database at insert time.
            /// </summary>
            public Exception Adicionar_Operacao(clsOperacao_Fabril Operacao_Fabril, clsEquipamento Equipamento, decimal Tempo_Producao, decimal Tempo_Setup, clsProduto objProduto, decimal Tempo_Ociosidade = 0,
                                   bool Ignorar_Centro_Trabalho = false, string sOrigem_Rota_ValnoTra_Prfl_pkey = "", string sOrigem_Rota_ID = "", string sOrientacao_Fabricacao = "", ConexaoSqlClient objConexao = null)
            {
                bool bFecharConexao = false;

                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bFecharConexao = true;
                    }

                    // int.MinValue marks an operation without an ID. When only the ID is known,
                    // the key is looked up in Operations_And_Activities before the insert needs
                    // it.
                    if (Operacao_Fabril.Pkey.IsNullOrWhiteSpace() && Operacao_Fabril.ID != int.MinValue)
                    {
                        // não temos a pkey porem temos o ID da operação.. vamos carregar o que falta.
                        Operacao_Fabril.Pkey = objConexao.Pegar_Campo($"SELECT oper_pkey FROM Operations_And_Activities WHERE oper_id = {Operacao_Fabril.ID}").ToString();
                    }

                    // SQLEdit builds the INSERT text; Fd values of the Sql_Function type go in as
                    // raw SQL, while Text values are quoted.
                    SQLEdit SQLInsert = new SQLEdit();

                    SQLInsert.AddNew("Process_Flow_Report", SQLEdit.eType.Editing);
                    // NewId() lets SQL Server generate the row's GUID key.
                    SQLInsert.Fd("flcr_pkey", "NewId()", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                    SQLInsert.Fd("flcr_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    SQLInsert.Fd("flcr_ouqu_fkey", Equipamento.ID, SQLEdit.eSQLEdit_DataType.et_Text);
                    SQLInsert.Fd("flcr_oper_fkey", Operacao_Fabril.Pkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    SQLInsert.Fd("flcr_tempo_padrao", Tempo_Producao, SQLEdit.eSQLEdit_DataType.et_Float);
                    SQLInsert.Fd("flcr_tempo_setup", Tempo_Setup, SQLEdit.eSQLEdit_DataType.et_Float);
                    SQLInsert.Fd("flcr_tempo_ociosidade", Tempo_Ociosidade, SQLEdit.eSQLEdit_DataType.et_Float);
                    SQLInsert.Fd("flcr_ignorar_centro_trabalho", Ignorar_Centro_Trabalho, SQLEdit.eSQLEdit_DataType.et_Bool);
                    // The order key is always written; the schedule key is written only when
                    // present, otherwise as NULL.
                    SQLInsert.Fd("flcr_pror_fkey", myPror_Pkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    // The scope chosen here matches the one used below to compute the next order.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                        SQLInsert.Fd("flcr_prom_fkey", myProm_Pkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    else
                        SQLInsert.Fd("flcr_prom_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);

                    if(!sOrigem_Rota_ValnoTra_Prfl_pkey.IsNullOrWhiteSpace())
                        SQLInsert.Fd("flcr_prfl_fkey", sOrigem_Rota_ValnoTra_Prfl_pkey, SQLEdit.eSQLEdit_DataType.et_Text);
                    else
                        SQLInsert.Fd("flcr_prfl_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);

                    // Both a blank value and "-1" mean no route, and write NULL.
                    if (!sOrigem_Rota_ID.IsNullOrWhiteSpace() && sOrigem_Rota_ID != "-1")                    
                        SQLInsert.Fd("flcr_rotaf_id", sOrigem_Rota_ID, SQLEdit.eSQLEdit_DataType.et_Float);                    
                    else
                        SQLInsert.Fd("flcr_rotaf_id", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);

                    // Next order is the largest flcr_order in this sequence and scope plus 1. For
                    // example, a largest order of 4 gives 5, and an empty sequence gives ISNULL(0)
                    // + 1 = 1.
                    int iNextOrderValue = 0;
                    // Read in a separate statement before the insert, on the same connection.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                        iNextOrderValue = System.Convert.ToInt32(objConexao.Pegar_Campo($"SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo FROM Process_Flow_Report WHERE flcr_prom_fkey = '{Texto_Sql(myProm_Pkey)}' AND flcr_sequencia = {Sequencia_Numero}"));
                    else
                        iNextOrderValue = System.Convert.ToInt32(objConexao.Pegar_Campo($"SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo FROM Process_Flow_Report WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{Texto_Sql(myPror_Pkey)}' AND flcr_sequencia = {Sequencia_Numero}"));
                    //---
                    SQLInsert.Fd("flcr_order", iNextOrderValue, SQLEdit.eSQLEdit_DataType.et_Float);
                    //---
                    SQLInsert.Fd("flcr_oper_code", iNextOrderValue * 10, SQLEdit.eSQLEdit_DataType.et_Float);
                    //---
                    StringBuilder sqlSB = new StringBuilder();
					// Builds a subquery for flcr_id over every row whose id starts with X, across
					// the whole table, not just this sheet. It takes the text after the first
					// character of the largest such id, casts it to int, adds 1, passes that
					// number and 9 to dbo.Fc_EVRANO_Zero, and puts 'X' in front.
					sqlSB.Append("SELECT");
					sqlSB.Append("    'X' + ");
					sqlSB.Append("    dbo.Fc_EVRANO_Zero(");
                    sqlSB.Append("        CAST(");
					sqlSB.Append("            ISNULL(");
                    sqlSB.Append("                SUBSTRING(MAX(flcr_id), 2, 100)");
					sqlSB.Append("            , 0) ");
                    sqlSB.Append("        AS INT)+1");
					sqlSB.Append("    , 9) ");
					sqlSB.Append("FROM Process_Flow_Report ");
					sqlSB.Append("WHERE LEFT(flcr_id, 1) = 'X'");

					// The subquery is wrapped in parentheses so it can stand as a value in the
					// INSERT; the new id is therefore computed by SQL Server when the statement
					// runs.
					SQLInsert.Fd("flcr_id", $"({sqlSB})", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                    SQLInsert.Fd("flcr_sequencia", Sequencia_Numero, SQLEdit.eSQLEdit_DataType.et_Float);
                    // New rows start with no links. The sequence's links are only set by
                    // Verificar_Divergencia_Convergencia.
                    SQLInsert.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                    SQLInsert.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                    SQLInsert.Fd("flcr_orientacao_fabricacao", sOrientacao_Fabricacao, SQLEdit.eSQLEdit_DataType.et_Text);

                    // Single statement; the order lookup above and this insert are not in a
                    // transaction.
                    SQLInsert.CreateSQL();
                    objConexao.Executar_Sql(SQLInsert.SQL);

                    // The caller's connection is left open on success.
                    if (bFecharConexao)
                        objConexao.Fechar();

                    return null;
                }
                catch (Exception x)
                {
                    // Unlike Carregar, this catch closes only a connection it opened itself, then
                    // returns the exception.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        if (bFecharConexao)
                            objConexao.Fechar();
                    return x;
                }
            }
        }

        /// <summary>
        /// One operation row in grid form; each GridCol property maps to a column of the load
        /// procedures.
        /// </summary>
        public class Ficha
        {
            /// <summary>
            /// Used as the sequence number in reorder lookups and in relinking.
            /// </summary>
            public int GridCol_Sequencia { get; set; } = 0;
            public string GridCol_flcr_pkey { get; set; }
            public string GridCol_flcr_prom_fkey { get; set; }
            public string GridCol_flcr_pror_fkey { get; set; }
            public string GridCol_flcr_oper_fkey { get; set; }
            public string GridCol_flcr_ouqu_fkey { get; set; }
            public string GridCol_prod_desc { get; set; }
            public string GridCol_flcr_oper_code { get; set; }
            public string GridCol_oper_desc { get; set; }
            public string GridCol_Equipamento { get; set; }
            public decimal GridCol_flcr_tempo_padrao { get; set; } = 0;
            public decimal GridCol_flcr_tempo_setup { get; set; } = 0;
            /// <summary>
            /// Derived, not stored: true only when the string property holds Msg_00004, which the
            /// load methods assign for Ignorar_CC = "S".
            /// </summary>
            public bool GridCol_Ignorar_Centro_Trabalho_Bool { get { return GridCol_Ignorar_Centro_Trabalho_String == BriveVan.Negocios.Idiomas.Mensagens.Msg_00004; } }
            /// <summary>
            /// Setting this to any text other than Msg_00004 makes the Bool property false.
            /// </summary>
            public string GridCol_Ignorar_Centro_Trabalho_String { get; set; }
            public string GridCol_CodBar { get; set; } = string.Empty;
            public string GridCol_flcr_prfl_fkey { get; set; } = string.Empty;
            public bool GridCol_oper_bloqueio { get; set; } = false;
            public int GridCol_flcr_order { get; set; } = 0;
            public string GridCol_Operacao_Numero { get; set; } = string.Empty;
            public string GridCol_Orientacao_Fabricacao { get; set; } = string.Empty;
            public bool GridCol_Coletor_Em_Suspensao { get; set; } = false;
            public string GridCol_Coletor_Em_Suspensao_Observacoes { get; set; } = string.Empty;
            //---
            public Exception Carregar(string GridCol_flcr_pkey, ConexaoSqlClient objConexao = null)
            {
                // Loads one row by key into this object. Its parameter has the same name as the
                // property, so the query uses the argument, and the property is then set from the
                // row.
                bool bFecharConexao = false;

                try
                {
                    // The flag is set before the connection is made, so finally knows to close it.
                    if (objConexao == null)
                    {
                        bFecharConexao = true;
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    }

                    // Guid.Parse throws FormatException when the key is not a GUID; the exception
                    // is rethrown.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Carregar_Individual");
                    sprocCarregar.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Carregar_Stored_Procedure(sprocCarregar);
                    // With no row, null is returned and every property keeps its old value, so
                    // success does not prove the row exists.
                    if (sprocCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = sprocCarregar.Retorno_DataSet.Tables[0].Rows[0];

                        // Field mapping matches Sequencia.Carregar, so both load paths give equal
                        // objects for the same row.
                        this.GridCol_flcr_pkey = dr["flcr_pkey"].ToString();
                        this.GridCol_Sequencia = Convert.ToInt32(dr["flcr_sequencia"]);
                        this.GridCol_flcr_prom_fkey = dr["flcr_prom_fkey"].ToString();
                        this.GridCol_flcr_pror_fkey = dr["flcr_pror_fkey"].ToString();
                        this.GridCol_flcr_oper_fkey = dr["flcr_oper_fkey"].ToString();
                        this.GridCol_flcr_ouqu_fkey = dr["flcr_ouqu_fkey"].ToString();
                        this.GridCol_prod_desc = dr["prod_desc"].ToString();
                        this.GridCol_flcr_oper_code = dr["flcr_oper_code"].ToString();
                        this.GridCol_oper_desc = dr["oper_desc"].ToString();
                        this.GridCol_Equipamento = dr["Equipamento"].ToString();
                        this.GridCol_flcr_tempo_padrao = Convert.ToDecimal(dr["flcr_tempo_padrao"]);
                        this.GridCol_flcr_tempo_setup = Convert.ToDecimal(dr["flcr_tempo_setup"]);
                        if (dr["Ignorar_CC"].ToString() == "S")
                            GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00004;
                        else
                            GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00003;                        
                        this.GridCol_CodBar = dr["flcr_id"].ToString();
                        this.GridCol_flcr_prfl_fkey = dr["flcr_prfl_fkey"].ToString();
                        this.GridCol_oper_bloqueio = Convert.ToBoolean(dr["oper_bloqueio"]);
                        this.GridCol_flcr_order = Convert.ToInt32(dr["flcr_order"]) ;
                        this.GridCol_Operacao_Numero = dr["Sequencia"].ToString();
                        this.GridCol_Orientacao_Fabricacao = dr["flcr_orientacao_fabricacao"].ToString();
                        this.GridCol_Coletor_Em_Suspensao = System.Convert.ToBoolean(dr["flcr_coletor_bloqueado"]);
                        this.GridCol_Coletor_Em_Suspensao_Observacoes = dr["flcr_coletor_bloqueado_memo"].ToString();

                        return null;
                    }
                    else
                        return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (bFecharConexao)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                }
            }

            /// <summary>
            /// Deletes this operation row, unless another row's link points to it. The blocking
            /// case is returned as an informational exception, not thrown.
            /// </summary>
            public Exception Excluir_Operacao(ConexaoSqlClient objConexao = null)
            {
                bool bFecharConexao = false;

                try
                {
                    if (objConexao == null)
                    {
                        bFecharConexao = true;
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);                        
                    }

                    // The check procedure returns two tables, each with a Total column in the
                    // first row: divergent links to this row, then convergent links.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Checar_Divergencia_Convergencia");
                    sprocCarregar.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Carregar_Stored_Procedure(sprocCarregar);

                    // Rows[0] is read without a count check, so the procedure must always return
                    // one row per table.
                    int iTotalDivergentes = Convert.ToInt32(sprocCarregar.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                    int iTotalConvergentes =  Convert.ToInt32(sprocCarregar.Retorno_DataSet.Tables[1].Rows[0]["Total"]);
                    // Any link in either direction blocks the delete. For example, Total values of
                    // 0 and 1 still refuse it.
                    if (iTotalDivergentes > 0 || iTotalConvergentes > 0)
                        return new MensagemInformativa_Exception("Existem operações que divergem ou convergem para a operação selecionada, não sendo possível excluí-la.");

                    // Only reached when both totals are 0.
                    sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Operacao");
                    sprocCarregar.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Executar_Stored_Procedure(sprocCarregar);
                    
                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (bFecharConexao)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                }
            }

            /// <summary>
            /// Swaps this row with the row one order above it in the same sequence and scope. It
            /// then recomputes both codes as order times 10 and relinks the sequence, all in one
            /// transaction on its own connection.
            /// </summary>
            public Exception Alterar_Ordem_Up(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey)
            {
                // Declared outside try so catch and finally can close it.
                ConexaoSqlClient objConexao = null;
                   
                try
                {
                    // A new connection is always opened; there is no parameter for a caller's one.
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // Orders start at 1, so below 1 there is nothing to swap with.
                    if (GridCol_flcr_order < 1)
                        return null;
                    
                    // The neighbour is found by schedule key, or by order key with a NULL
                    // prom_fkey on an order-only sheet. An empty result means this is already the
                    // first row, and nothing changes.
                    string sEscopo = GridCol_flcr_prom_fkey.IsNullOrWhiteSpace() ? $"flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{Texto_Sql(GridCol_flcr_pror_fkey)}'" : $"flcr_prom_fkey = '{Texto_Sql(GridCol_flcr_prom_fkey)}'";
                    // Pegar_Campo's result is turned into text; an empty string marks no
                    // neighbour.
                    string flcr_pkeyOrderAnterior = objConexao.Pegar_Campo($"SELECT flcr_pkey FROM Process_Flow_Report WHERE {sEscopo} AND flcr_sequencia = {GridCol_Sequencia} AND flcr_order = {GridCol_flcr_order - 1}").ToString();
                    Exception x = null;
                    // With no neighbour nothing is written and x stays null.
                    if (!flcr_pkeyOrderAnterior.IsNullOrWhiteSpace())
                    {
                        // All four updates and the relink commit together; Fechar_e_Rollback in
                        // catch undoes them.
                        objConexao.Transacao_Begin();
                        SQLEdit SQLUpdate = new SQLEdit();
                        // The order update must come before the code update, because the code
                        // expression reads the row's flcr_order. For example, order 3 becomes 2
                        // and the code then becomes 20.
                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{Texto_Sql(GridCol_flcr_pkey)}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);

                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{Texto_Sql(GridCol_flcr_pkey)}'", SQLEdit.eType.Editing);
                        // The code is stored from a varchar cast of order times 10.
                        SQLUpdate.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);



                        // The neighbour moves the other way: order 2 becomes 3, then its code
                        // becomes 30. The same SQLEdit object is reused, with Edit resetting its
                        // target each time.
                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{flcr_pkeyOrderAnterior}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);

                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{flcr_pkeyOrderAnterior}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);

                        // Relinks with this row's sequence and keys inside the open transaction,
                        // so the links follow the new lowest and highest codes.
                        x = Verificar_Divergencia_Convergencia(sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);

                        objConexao.Transacao_Commit(false);
                    }
                    return x;
                }
                catch
                {
                    // Any failure closes the connection with rollback before rethrowing.
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar_e_Rollback();
                    throw;
                }
                finally
                {
                    // Closes on success too, so nothing stays open after a commit.
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Swaps this row with the row one order below it, under the same rules as
            /// Alterar_Ordem_Up. There is no lower bound check, since the last row simply finds no
            /// neighbour.
            /// </summary>
            public Exception Alterar_Ordem_Down(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // Mirror of Alterar_Ordem_Up: the row with the next order is looked up, and
                    // there is nothing to do when none exists (the last row). The lookup is
                    // scoped the same way.
                    string sEscopo = GridCol_flcr_prom_fkey.IsNullOrWhiteSpace() ? $"flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{Texto_Sql(GridCol_flcr_pror_fkey)}'" : $"flcr_prom_fkey = '{Texto_Sql(GridCol_flcr_prom_fkey)}'";
                    // Looks for order + 1; for example, from order 2 it finds the row at order 3.
                    string flcr_pkeyOrderPosterior = objConexao.Pegar_Campo($"SELECT flcr_pkey FROM Process_Flow_Report WHERE {sEscopo} AND flcr_sequencia = {GridCol_Sequencia} AND flcr_order = {GridCol_flcr_order + 1}").ToString();
                    Exception x = null;
                    if (!flcr_pkeyOrderPosterior.IsNullOrWhiteSpace())
                    {
                        objConexao.Transacao_Begin();
                        SQLEdit SQLUpdate = new SQLEdit();
                        // This row moves down first: order 2 becomes 3, and its code, recomputed
                        // afterwards, becomes 30.
                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{Texto_Sql(GridCol_flcr_pkey)}'", SQLEdit.eType.Editing);
                        // Relative SQL expressions are used, so the change applies to the value in
                        // the database, not the value cached in this object.
                        SQLUpdate.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);


                        // Recomputed after the order change, for the same reason as in
                        // Alterar_Ordem_Up.
                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{Texto_Sql(GridCol_flcr_pkey)}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);


                        // The neighbour moves up: order 3 becomes 2, then its code becomes 20.
                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{flcr_pkeyOrderPosterior}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);

                        SQLUpdate.Edit("Process_Flow_Report", $"WHERE flcr_pkey = '{flcr_pkeyOrderPosterior}'", SQLEdit.eType.Editing);
                        SQLUpdate.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.et_Datetime_Handling_Sql_Function);
                        SQLUpdate.CreateSQL();
                        objConexao.Executar_Sql(SQLUpdate.SQL);

                        // Relink runs inside the same transaction before the commit.
                        x = Verificar_Divergencia_Convergencia(sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);

                        objConexao.Transacao_Commit(false);
                    }
                    return x;
                }
                catch
                {
                    // Same rollback-and-close path as Alterar_Ordem_Up.
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar_e_Rollback();
                    throw;
                }
                finally
                {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Returns the products assigned to this row as the first table of the procedure; dados
            /// stays null when an exception is thrown.
            /// </summary>
            public Exception Pegar_Produtos_Atribuidos(out DataTable dados, ConexaoSqlClient objConexao = null)
            {
                dados = null;
                bool bFecharConexao = false;

                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bFecharConexao = true;
                    }

                    // Rows are matched by this row's key through the flcri_flcr_fkey column.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Pegar_Produtos_Atribuidos");
                    sprocCarregar.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Carregar_Stored_Procedure(sprocCarregar);
                    // The DataTable belongs to the procedure's DataSet and is handed out as is.
                    dados = sprocCarregar.Retorno_DataSet.Tables[0];

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Only a self-opened connection is closed; a passed one stays open.
                    if (bFecharConexao)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                }
            }

            /// <summary>
            /// Deletes one assigned product by its integer id. The id alone identifies the record;
            /// this row's key is not sent.
            /// </summary>
            public Exception Excluir_Produto_Atribuido(int iFlcri_id)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    // Runs on a connection this method opens and always closes.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Produto_Atribuido");
                    sprocCarregar.Adicionar_Parametro("@flcri_id", SqlDbType.Int, iFlcri_id);

                    objConexao.Executar_Stored_Procedure(sprocCarregar);
                   
                    return null;
                }
                catch
                {
                    throw;
                }
                finally {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Deletes every product assigned to this row, matched by the row's key.
            /// </summary>
            public Exception Excluir_Todos_Componentes(ConexaoSqlClient objConexao = null)
            {
                bool bFecharConexao = false;

                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bFecharConexao = true;
                    }

                    // Same key column as in Pegar_Produtos_Atribuidos.
                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Todos_Componentes");
                    sprocCarregar.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Executar_Stored_Procedure(sprocCarregar);

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (bFecharConexao)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                }
            }

            /// <summary>
            /// Sends the sheet scope and this row's key to a procedure that handles the components
            /// still pending, on a connection of its own.
            /// </summary>
            public Exception Atribuir_Componentes_Restantes()
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    Stored_Procedure sprocCarregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes");
                    // Scope is taken from the row's own schedule key, not from a Ficha_Circulante
                    // instance.
                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                    {
                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_prom_fkey));
                    }
                    else
                    {

                        sprocCarregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pror_fkey));
                        sprocCarregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    // The row key is sent in addition to one of the two scope keys.
                    sprocCarregar.Adicionar_Parametro("@flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));

                    objConexao.Executar_Stored_Procedure(sprocCarregar);

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Relinks the sequence this row belongs to, using the row's sequence number and keys.
            /// The connection argument has no default, so callers always pass one.
            /// </summary>
            public Exception Verificar_Divergencia_Convergencia(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao)
            {
                // Passes the schedule key before the order key, matching the static overload.
                return Ficha_Circulante.Verificar_Divergencia_Convergencia(GridCol_Sequencia, GridCol_flcr_prom_fkey, GridCol_flcr_pror_fkey, sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);
            }

            /// <summary>
            /// Suspends collector entry for this operation and logs the reason and the message
            /// shown on the collector.
            /// </summary>
            public Exception Suspender_Modulo_Coletor_Apos(string sLog_Fonte, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
            {
                // Passes true, so the stored flag is set to blocked.
                return _Suspender_Modulo_Coletor_Apos(sLog_Fonte, true, observacoes_coletor, sMotivo_Suspensao, objConexao);                
            }

            /// <summary>
            /// Lifts the suspension; the message is sent as empty, which clears the stored note.
            /// </summary>
            public Exception Liberar_Modulo_Coletor_Apos(string sLog_Fonte, ConexaoSqlClient objConexao = null)
            {
                // Passes false and empty strings, and the log entry then omits the reason and
                // message.
                return _Suspender_Modulo_Coletor_Apos(sLog_Fonte, false, string.Empty, string.Empty, objConexao);                
            }
            
            /// <summary>
            /// Writes the blocked flag and note for this row, then records an audit event, both
            /// inside one transaction so they commit or roll back together.
            /// </summary>
            public Exception _Suspender_Modulo_Coletor_Apos(string sLog_Fonte, bool bloquear, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
            {
                bool bFechar = false;
                bool bInTransacao = false;
                try
                {
                    if (objConexao == null)
                    {
                        bFechar = true;
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    }

                    // The schedule is loaded only to put its ID into the event text; for an
                    // order-only row it stays null.
                    clsOrdem_Producao_Programacao objProgramacao = null;
                    // Loaded before the transaction begins, so this read is not part of it.
                    if (!string.IsNullOrWhiteSpace(GridCol_flcr_prom_fkey))
                    {
                        objProgramacao = new clsOrdem_Producao_Programacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objProgramacao.Pkey = GridCol_flcr_prom_fkey;
                        objProgramacao.Carregar();
                    }

                    // The flag goes as a Bit and the note as VarChar; on release the note is an
                    // empty string.
                    Stored_Procedure spSuspensao = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Suspender_Modulo_Coletor_Apos");
                    spSuspensao.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    spSuspensao.Adicionar_Parametro("@flcr_coletor_bloqueado", SqlDbType.Bit, bloquear);
                    spSuspensao.Adicionar_Parametro("@flcr_coletor_bloqueado_memo", SqlDbType.VarChar, observacoes_coletor);

                    // Begun only after everything the event text needs has been read.
                    objConexao.Transacao_Begin();
                    bInTransacao = true;
                    objConexao.Executar_Stored_Procedure(spSuspensao); 
                    
                    string sDescricao_Evento;
                    eEventos eEvento;
                    // The event type and text depend on the action. A suspension text includes the
                    // reason and collector message; a release text includes neither.
                    if (bloquear)
                    {
                        eEvento = eEventos.Apontamento_Coletor_Suspender_Operacao_Apos;
                        if (objProgramacao != null)
                            sDescricao_Evento = $"Prom_ID: {objProgramacao.ID} | Sequ: {GridCol_Sequencia} | Oper: {GridCol_Operacao_Numero} | Atividade: {GridCol_oper_desc} | Motivo: {sMotivo_Suspensao} | Mensagem no Coletor: {observacoes_coletor}";
                        else
                            sDescricao_Evento = $"Prom_ID: NÃO PROGRAMADA | Sequ: {GridCol_Sequencia} | Oper: {GridCol_Operacao_Numero} | Atividade: {GridCol_oper_desc} | Motivo: {sMotivo_Suspensao} | Mensagem no Coletor: {observacoes_coletor}";
                    }
                    else
                    {
                        eEvento = eEventos.Apontamento_Coletor_Liberar_Operacao_Apos;
                        if (objProgramacao != null)
                            sDescricao_Evento = $"Prom_ID: {objProgramacao.ID} | Sequ: {GridCol_Sequencia} | Oper: {GridCol_Operacao_Numero} | Atividade: {GridCol_oper_desc}";
                        else
                            sDescricao_Evento = $"Prom_ID: NÃO PROGRAMADA | Sequ: {GridCol_Sequencia} | Oper: {GridCol_Operacao_Numero} | Atividade: {GridCol_oper_desc}";
                    }

                    // The row's flcr_id (GridCol_CodBar) and key identify the operation in the
                    // event log.
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEvento, sLog_Fonte, GridCol_CodBar, GridCol_flcr_pkey, sDescricao_Evento);
                    
                    // The flag change and the event log entry commit together.
                    objConexao.Transacao_Commit(false);
                    return null;
                }
                catch
                {
                    // Rollback happens only after Transacao_Begin, and only if the connection is
                    // open.
                    if (bInTransacao)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Transacao_Rollback();
                    throw;
                }
                finally
                {
                    // Closes only a connection this method opened.
                    if (bFechar)
                        if (objConexao != null)
                            if (objConexao.Estado_Conexao == ConnectionState.Open)
                                objConexao.Fechar();
                }
            }

        }
    }
}
