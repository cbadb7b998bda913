/*
 * Keeps the routing sheet of a production order, split into numbered sequences of operations, in
 * memory and in the Process_Flow_Report table. A Ficha_Circulante is bound to an order and,
 * optionally, to a programming of that order. Every query then filters either by the programming
 * key, or by the order key with a NULL programming key when there is no programming. Carregar
 * fetches the sequence numbers, Carregar_Sequencia fills one Sequencia with its Ficha rows, and
 * Sequencia and Ficha then insert, renumber, reorder and delete operations. After a reorder or
 * renumber, Verificar_Divergencia_Convergencia rewrites the links stored on a sequence's first and
 * last operations.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX.Extensions;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Producao
{
    /// <summary>
    /// Classe de Negócios responsável por gerênciar as Fichas de cada Sequência
    /// relacionada a Ordem de Produção e Programação de Ordem de Produção Programada.
    /// <para>Nesta classe definimos as regras de negócio para relacionar a Ordem de Produção ou a Ordem de Programação a sua ficha.</para> 
    /// <para>Dependendo se a Ordem tem Programação ou não</para>
    /// </summary>
    public class Ficha_Circulante : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by the Sequencias setter and by Carregar_Sequencia after a successful load.
        /// Carregar assigns the backing field directly, and Abrir_Sequencia only adds to the list,
        /// so neither of them raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // The CallerMemberName attribute that is applied to the optional propertyName
        // parameter causes the property name of the caller to be substituted as an argument.
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sequences in list order. Carregar_Sequencia and Resetar_Numero_Operacoes use the
        /// sequence number as the list index, so the list is expected to hold the numbers 0, 1, 2
        /// and so on, in that order.
        /// </summary>
        List<Sequencia> mySequencias = new List<Sequencia>();
        /// <summary>
        /// Null after the order-only constructor. Carregar and Carregar_Sequencia choose the
        /// programming branch from whether this object exists, not from whether its key is filled.
        /// </summary>
        private clsOrdem_Producao_Programacao myProgramacao = null;
        /// <summary>
        /// Assigned and loaded by both constructors. Its Pkey is the filter used whenever no
        /// programming key is present.
        /// </summary>
        private clsOrdem_Producao myOrdem_Producao = null;

        /// <summary>
        /// Devolve a chave no formato de GUID para uso em comandos SQL, ou vazio quando não for uma chave válida.
        /// </summary>
        private static string Chave_Sql(string sChave)
        {
            // Normalises a key to the standard hyphenated GUID text before it is concatenated into
            // SQL text; any string that is not a GUID becomes empty. Example: a key written inside
            // braces comes back without the braces.
            return Guid.TryParse(sChave, out Guid gChave) ? gChave.ToString() : string.Empty;
        }

        /// <summary>
        /// Chave da Programação, caso exista.
        /// </summary>
        public string Prom_Pkey => (this.myProgramacao == null) ? string.Empty : this.myProgramacao.Pkey;
        /// <summary>
        /// Programação atual, caso exista.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao { get => myProgramacao; private set => myProgramacao = value; }
        /// <summary>
        /// Chave da Ordem de Produção atual.
        /// </summary>
        public string Pror_Pkey => this.myOrdem_Producao.Pkey;
        /// <summary>
        /// Ordem de Produção atual
        /// </summary>
        public clsOrdem_Producao Ordem_Producao { get => myOrdem_Producao; private set => myOrdem_Producao = value; }
        /// <summary>
        /// Número da Máxima Seqências possível para a Ficha
        /// </summary>
        public int Sequencia_Maxima_Numero => this.Sequencias.Count - 1;
        /// <summary>
        /// Lista de sequências que podem ser aplicadas para a Ficha.
        /// </summary>
        public List<Sequencia> Sequencias
        {
            get
            {
                return mySequencias;
            }
            set
            {
                mySequencias = value;
                // Only replacing the whole list notifies listeners; Add calls made through the
                // getter do not.
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Construtor da classe para relacionar a Ordem de Produção e também a Programação da Mesma, pois querem determinado comportamento. 
        /// </summary>
        public Ficha_Circulante(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao Ordem_Producao, clsOrdem_Producao_Programacao Programacao) : base(objSessao, objConexao)
        {
            // The Programacao argument must not be null, because its ID and Pkey are read. Only
            // those two fields are copied into a new instance on this object's session and
            // connection, and that instance is not loaded. Carregar later calls Guid.Parse on its
            // Pkey, so the key must be a valid GUID.
            this.myProgramacao = new clsOrdem_Producao_Programacao(this.mySessao, this.myConexao);
            this.myProgramacao.ID = Programacao.ID;
            this.myProgramacao.Pkey = Programacao.Pkey;

            this.myOrdem_Producao = new clsOrdem_Producao(this.mySessao, this.myConexao);
            this.myOrdem_Producao.ID = Ordem_Producao.ID;
            this.myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            // The order is rebuilt from its ID and Pkey on this object's own session and
            // connection and then loaded, so the caller's instance is not the one kept here.
            this.myOrdem_Producao.Carregar();
            clsProduto objProduto = this.myOrdem_Producao.Produto; // carrega o produto da OP.
        }

        /// <summary>
        /// Construtor da classe para relacionar apenas a Ordem de Produção, pois querem determinado comportamento.
        /// </summary>
        public Ficha_Circulante(clsSessao objSessao, ConexaoSqlClient objConexao, clsOrdem_Producao Ordem_Producao) : base(objSessao, objConexao)
        {
            // With no programming, Prom_Pkey is empty and every query in this class filters by the
            // order key alone.
            this.myProgramacao = null;

            this.myOrdem_Producao = new clsOrdem_Producao(this.mySessao, this.myConexao);
            this.myOrdem_Producao.ID = Ordem_Producao.ID;
            this.myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            this.myOrdem_Producao.Carregar();
            clsProduto objProduto = this.myOrdem_Producao.Produto; // carrega o produto da OP.
        }

        /// <summary>
        /// Detalha cada sequencia e quais operações ou atividades que a mesma contem.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                // Stays empty when there is no programming. That empty value is stored in each
                // Sequencia and later steers its own queries to the order-only filter.
                string sProm_pkey = string.Empty;
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Carregar_Pegar_Numeros_Sequencia");
                // Exactly one of the two keys is sent and the other goes as DBNull. This same
                // pattern is repeated by every stored-procedure call in this file.
                if (this.myProgramacao != null)
                {
                    sProm_pkey = myProgramacao.Pkey;
                    objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myProgramacao.Pkey), false);
                }
                else
                {
                    objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey), false);
                    objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                // Carregar_Stored_Procedure fills objStored.Retorno_DataSet; only its first table
                // is read here.
                this.myConexao.Carregar_Stored_Procedure(objStored);

                // The list is rebuilt from scratch, so any Ficha rows loaded earlier into the old
                // Sequencia objects are discarded.
                mySequencias = new List<Sequencia>();
                foreach (DataRow myRow in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row supplies only a sequence number. The new Sequencia has an empty
                    // Ficha list until Carregar_Sequencia loads it.
                    Sequencia objSequencia = new Sequencia(Convert.ToInt32(myRow["flcr_sequencia"]), this.myOrdem_Producao.Pkey, sProm_pkey);
                    this.Sequencias.Add(objSequencia);
                }

                return null;
            }
            catch (Exception)
            {

                // Any database or parse error is rethrown; when the method returns, it always
                // returns null.
                throw;
            }
        }

        /// <summary>
        /// Abre uma nova Sequencia e já a adiciona a lista de sequencias desta ficha.
        /// </summary>
        public void Abrir_Sequencia()
        {
            // The next number is the list count. Example: with sequences 0, 1 and 2 loaded,
            // Sequencia_Maxima_Numero is 2 and the new sequence is 3; with an empty list it is -1,
            // giving sequence 0.
            Sequencia objSequencia = new Sequencia(this.Sequencia_Maxima_Numero + 1, this.Pror_Pkey, this.Prom_Pkey);
            // Nothing is written here. The new number first reaches the table when an operation is
            // inserted into it through Sequencia.Adicionar_Operacao.
            this.Sequencias.Add(objSequencia);
        }

        /// <summary>
        /// Carrega os dados desta Sequencia.
        /// </summary>
        public Exception Carregar_Sequencia(int iSequencia_Numero = 0)
        {
            try
            {
                Exception objException = null;
                // Valid indexes run from 0 to Count - 1. Example: with three sequences, 3 or -1 is
                // out of range.
                if (iSequencia_Numero > this.Sequencias.Count - 1 || iSequencia_Numero < 0)
                {
                    // Index 0 on an empty list is accepted silently. It returns null, loads
                    // nothing and raises no notification.
                    if (iSequencia_Numero == 0 && this.Sequencias.Count == 0)
                    {
                    }
                    else
                    {
                        objException = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                    }
                }
                else
                {
                    // Without a programming, an empty programming key is passed, which
                    // Sequencia.Carregar reads as the order-only case.
                    if (this.myProgramacao != null)
                    {
                        objException = this.Sequencias[iSequencia_Numero].Carregar(this.myOrdem_Producao.Pkey, this.myProgramacao.Pkey, this.myConexao);
                    }
                    else
                    {
                        objException = this.Sequencias[iSequencia_Numero].Carregar(this.myOrdem_Producao.Pkey, string.Empty, this.myConexao);
                    }

                    // Listeners are notified only when the sequence loaded without error; a
                    // returned exception leaves no notification.
                    if (objException == null)
                        NotifyPropertyChanged(nameof(Sequencias));

                }
                return objException;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seta um novo numero a todas as operações dentro da sequencia
        /// </summary>
        public Exception Resetar_Numero_Operacoes(int iSequencia_Numero)
        {
            try
            {
                Exception objException = null;
                // Same range check as Carregar_Sequencia, but with no exception for index 0 on an
                // empty list, so that case returns an informative exception.
                if (iSequencia_Numero > this.Sequencias.Count - 1 || iSequencia_Numero < 0)
                {
                    objException = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                }
                else
                {
                    // The Sequencia renumbers its rows and re-runs the link check. The reload that
                    // follows refreshes the in-memory Ficha rows so they show the new codes and
                    // orders.
                    objException = this.Sequencias[iSequencia_Numero].Resetar_Numero_Operacoes(this.myConexao);
                    if (objException == null)
                        objException = this.Carregar_Sequencia(iSequencia_Numero);
                }
                return objException;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Exclui todas as sequências desta ficha.
        /// </summary>
        public Exception Excluir_Sequencia()
        {
            // -1 is the value both "all sequences" paths send to the delete procedure, here and in
            // the static Excluir overloads.
            return Excluir_Sequencia(-1);
        }

        /// <summary>
        /// Exclui uma determinada sequencia.
        /// </summary>
        public Exception Excluir_Sequencia(int iSequencia_Numero)
        {
            try
            {
                Exception objException = null;
                // Only the upper bound is checked, so -1 passes through to the procedure, as the
                // parameterless overload needs.
                if (iSequencia_Numero > this.Sequencias.Count - 1)
                {
                    objException = new MensagemInformativa_Exception(string.Format("A sequencia {0} não existe nesta ficha circulante.", iSequencia_Numero));
                }
                else
                {
                    // Sequence 0 may be deleted only when it is the sole sequence. Example: with
                    // sequences 0 and 1, Sequencia_Maxima_Numero is 1 and the request is refused;
                    // with only sequence 0 it is 0 and the delete proceeds.
                    if (iSequencia_Numero == 0 && this.Sequencia_Maxima_Numero > 0)
                    {
                        objException = new MensagemInformativa_Exception("Existem sequências divergindo de uma ou mais operações da Sequência [0]. Elimine essas sequências primeiro.");
                    }
                    else
                    {
                        // The in-memory Sequencias list is not changed here; call Carregar again
                        // to see the result.
                        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                        // Prom_Pkey is empty without a programming, so the order branch is taken.
                        if (!Prom_Pkey.IsNullOrWhiteSpace())
                        {
                            objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                            objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                        }
                        else
                        {
                            objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pror_Pkey), false);
                            objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        }
                        objStored.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, iSequencia_Numero, false);

                        this.myConexao.Executar_Stored_Procedure(objStored);
                    }

                }
                return objException;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Exclui todas as fichas desta programação, utilizado ao atualizar a produtividade desta prom_pkey.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsOrdem_Producao_Programacao programacao)
        {
            try
            {
                // Static variant that needs no loaded sheet: it removes every sequence of a
                // programming by sending -1 as the sequence number.
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                // Guid.Parse throws FormatException when the programming key is not a GUID.
                objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey), false);
                objStored.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, -1, false);

                objConexao.Executar_Stored_Procedure(objStored);

                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Exclui todas as fichas desta ordem de produção, utilizado ao atualizar a produtividade para não programadas.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsOrdem_Producao ordem_producao)
        {
            try
            {
                // Same as the programming overload, but filtered by the order key with the
                // programming key sent as DBNull.
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ordem_producao.Pkey), false);
                objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                objStored.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, -1, false);

                objConexao.Executar_Stored_Procedure(objStored);

                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Traz a quantidade de componentes que não foram atribuídos na ficha.
        /// </summary>
        public Exception Pegar_Quantidade_Componentes_Pendentes_Atribuicao_Na_Ficha(out decimal dQuantidade)
        {
            // -1 stays in the out value only when the inner call returns an exception instead of
            // throwing.
            dQuantidade = -1;
            Exception objException = Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados);
            if (objException==null)
            {
                // The count of returned rows is used, not a total of any quantity column. Example:
                // three pending rows yield 3.
                dQuantidade = dados.Rows.Count;
            }
            return objException;
        }

        /// <summary>
        /// Traz a lista dos componentes pendentes de atribuição na ficha.
        /// </summary>
        public Exception Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados)
        {
            // Set to null first, so the out value is assigned even when an exception escapes.
            dados = null;
            try
            {
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha");

                // Uses the programming key when present, otherwise the order key.
                if (!Prom_Pkey.IsNullOrWhiteSpace())
                {
                    objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                }
                else
                {
                    objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pror_Pkey), false);
                    objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                myConexao.Carregar_Stored_Procedure(objStored);
                // Only the first result table is handed back; the caller reads the columns itself.
                dados = objStored.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Links a component product and a quantity to one operation row. The row key is parsed as
        /// a GUID, while the product key is sent as Char text.
        /// </summary>
        public Exception Atribuir_Componente(string sFlcr_Pkey, string sProd_Pkey, decimal dQuantidade)
        {
            try
            {
                
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Atribuir_Componente");

                // An invalid sFlcr_Pkey throws FormatException before anything is executed.
                objStored.Adicionar_Parametro("@flcri_flcr_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sFlcr_Pkey), false);
                objStored.Adicionar_Parametro("@flcri_prod_fkey", System.Data.SqlDbType.Char, sProd_Pkey, false);
                objStored.Adicionar_Parametro("@flcri_qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);

                myConexao.Executar_Stored_Procedure(objStored);
                return null;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Verifica se existem divergências ou convergências para a Sequencia Informada.
        /// </summary>
        public Exception Verificar_Divergencia_Convergencia(int iSequencia_Numero, string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao = null)
        {
            // Passes both of this sheet's keys on; the static overload uses the programming key
            // when it is not blank and the order key otherwise.
            return Verificar_Divergencia_Convergencia(iSequencia_Numero, Prom_Pkey, Pror_Pkey, sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);
        }

        /// <summary>
        /// Verifica se existem divergências ou convergências para a Sequencia Informada.
        /// </summary>
        public static Exception Verificar_Divergencia_Convergencia(int iSequencia_Numero, string sProm_Pkey, string sPror_Pkey, string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;
            bool bTransacao_Iniciada = false;
            try
            {
                // Sequence 0 carries no links. It returns at once, opens no connection and changes
                // nothing.
                if (iSequencia_Numero == 0)
                {
                    return null;
                }

                // A connection is opened here only when none is given, and only a connection
                // opened here is closed at the end.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                
                string sUltima = string.Empty;
                string sDivergente = string.Empty;


                StringBuilder strSQL = new StringBuilder();

                // The first query picks the row with the lowest operation code in the sequence;
                // its key becomes sUltima.
                strSQL.AppendLine("SELECT TOP 1 flcr_pkey");
                strSQL.AppendLine("FROM Process_Flow_Report");

                if (!sProm_Pkey.IsNullOrWhiteSpace())
                    strSQL.AppendLine("WHERE flcr_prom_fkey = '" + Chave_Sql(sProm_Pkey) + "'");
                else
                    strSQL.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Chave_Sql(sPror_Pkey) + "'");

                strSQL.AppendLine(string.Format("    AND flcr_sequencia = {0}", iSequencia_Numero));
                strSQL.AppendLine("ORDER BY flcr_oper_code ASC");
                DataSet objData = objConexao.Carregar_DataSet(strSQL.ToString());

                // With no rows in the sequence, sUltima stays empty and the divergent update below
                // is skipped.
                if (objData.Tables[0].Rows.Count > 0)
                {
                    sUltima = objData.Tables[0].Rows[0]["flcr_pkey"].ToString();
                }
                else
                {
                    sUltima = string.Empty;
                }

                strSQL = new StringBuilder();

                // The second query is the same but descending, so it picks the row with the
                // highest operation code, stored in sDivergente. With one row, both queries return
                // that same row.
                strSQL.AppendLine("SELECT TOP 1 flcr_pkey");
                strSQL.AppendLine("FROM Process_Flow_Report");

                if (!sProm_Pkey.IsNullOrWhiteSpace())
                    strSQL.AppendLine("WHERE flcr_prom_fkey = '" + Chave_Sql(sProm_Pkey) + "'");
                else
                    strSQL.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Chave_Sql(sPror_Pkey) + "'");

                strSQL.AppendLine(string.Format("    AND flcr_sequencia = {0}", iSequencia_Numero));
                strSQL.AppendLine("ORDER BY flcr_oper_code DESC");
                objData = objConexao.Carregar_DataSet(strSQL.ToString());

                if (objData.Tables[0].Rows.Count > 0)
                {
                    sDivergente = objData.Tables[0].Rows[0]["flcr_pkey"].ToString();
                }
                else
                {
                    sDivergente = string.Empty;
                }

                // The transaction starts only after both reads, so the clear and the two updates
                // commit or roll back together.
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;

                SQLEdit objSQLEdit = new SQLEdit();

                // Clears both link columns on every row of this sequence, so any earlier links set
                // on other rows are removed before the new ones are written.
                if (!sProm_Pkey.IsNullOrWhiteSpace())
                    objSQLEdit.Edit("Process_Flow_Report", string.Format("WHERE flcr_prom_fkey = '{0}' AND flcr_sequencia = {1}", Chave_Sql(sProm_Pkey), iSequencia_Numero), SQLEdit.eType.Sql_Server);
                else
                    objSQLEdit.Edit("Process_Flow_Report", string.Format("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{0}' AND flcr_sequencia = {1}", Chave_Sql(sPror_Pkey), iSequencia_Numero), SQLEdit.eType.Sql_Server);
                 
                objSQLEdit.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                objSQLEdit.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);

                // The lowest-code row receives the divergent link, but only when a divergent key
                // was supplied; a blank key leaves it NULL after the clear.
                if (!string.IsNullOrWhiteSpace(sUltima) && !string.IsNullOrWhiteSpace(sFlcr_divergente_flcr_fkey)) 
                { 
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sUltima) + "'", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("flcr_divergente_flcr_fkey", sFlcr_divergente_flcr_fkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }


                // The highest-code row receives the convergent link whenever the sequence has a
                // row, whatever sFlcr_convergente_flcr_fkey holds. Example: codes 10, 20 and 30
                // put the divergent link on 10 and the convergent link on 30, leaving 20 with both
                // NULL.
                if (!string.IsNullOrWhiteSpace(sDivergente))
                {
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sDivergente) + "'", SQLEdit.eType.Sql_Server);
                    objSQLEdit.Fd("flcr_convergente_flcr_fkey", sFlcr_convergente_flcr_fkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
                // Commits the clear and both updates as one unit and returns null on success.
                objConexao.Transacao_Commit(false); 
                return null;
            }
            catch (Exception)
            {
                // Rolls back only when this method began the transaction and the connection is
                // still open, then rethrows.
                if(bTransacao_Iniciada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Transacao_Rollback();
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                throw;
            }
            finally
            {
                // Closes only a connection this method opened itself; a caller's connection is
                // left open.
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Looks up the default manufacturing route of a product and returns it loaded, or null
        /// when the product has none.
        /// </summary>
        public static clsRota_Fabricacao Pegar_Rota_Padrao(clsProduto produto, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure objStored = new Stored_Procedure("sp_Ficha_Circulante_Pegar_Rota_Padrao");
                // The product key is sent as Char, not as a GUID.
                objStored.Adicionar_Parametro("@rtprd_prod_fkey", System.Data.SqlDbType.Char, produto.Pkey, false);
                objConexao.Carregar_Stored_Procedure(objStored);

                if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is used. The route is built on the global current session
                    // and on the connection in use here.
                    clsRota_Fabricacao rota = new clsRota_Fabricacao(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    rota.ID = objStored.Retorno_DataSet.Tables[0].Rows[0]["rtprd_rotaf_id"].ToString();
                    rota.Carregar();
                    return rota;
                }
                else
                {
                    // Returns null, not an exception, when no route row exists for the product.
                    return null;
                }
                
            }
            catch (Exception)
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                throw;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Classe referente a cada sequência da ficha circulante.
        /// </summary>
        public class Sequencia
        {
            /// <summary>
            /// One numbered sequence of a sheet. It keeps the order key and the programming key
            /// used to filter its rows, holds its operations in Ficha, and holds the keys of the
            /// rows its links point to.
            /// </summary>
            public int Sequencia_Numero { get; private set; } = 0;
            public List<Ficha> Ficha { get; private set; } = new List<Ficha>();
            /// <summary>
            /// Set by the constructor and overwritten by Carregar. Resetar_Numero_Operacoes and
            /// Adicionar_Operacao read them to choose their filter.
            /// </summary>
            private string myPror_Pkey = string.Empty;
            private string myProm_Pkey = string.Empty;

            /// <summary>
            /// Chave da operação divergente para a Sequência atual.
            /// </summary>
            public string Operacao_Divergente_flcr_pkey { get; set; } = string.Empty;

            /// <summary>
            /// Desc da operação divergente para a Sequência atual.
            /// </summary>
            public string Operacao_Divergente
            {
                get
                {
                    string retorno;
                    // A blank key gives fixed text, which is always the case for sequence 0 after
                    // Carregar.
                    if (this.Operacao_Divergente_flcr_pkey.IsNullOrWhiteSpace())
                    {
                        retorno = "N/A - SEM OPERAÇÃO DIVERGENTE";
                    }
                    else
                    {
                        // Every read of this property opens its own connection and runs a query,
                        // so binding it to a grid queries the database once per read.
                        ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        StringBuilder strSQL = new StringBuilder();

                        strSQL.AppendLine("SELECT CAST(flcr_oper_code AS VARCHAR(MAX)) + ' | ' + oper_desc");
                        strSQL.AppendLine("FROM Process_Flow_Report");
                        strSQL.AppendLine("INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey");
                        strSQL.AppendLine("WHERE Process_Flow_Report.flcr_pkey = '" + Chave_Sql(this.Operacao_Divergente_flcr_pkey) + "'");

                        // Returns the operation code joined to the operation description. Example:
                        // code 20 with description CORTE gives "20 | CORTE".
                        retorno = objConexao.Pegar_Campo(strSQL.ToString()).ToString();
                        objConexao.Fechar();
                    }
                    return retorno;
                }
            }
            /// <summary>
            /// Key of the row the convergent link points to. It is filled by Carregar from the
            /// second result table and is empty for sequence 0.
            /// </summary>
            public string Operacao_Convergente_flcr_pkey { get; set; } = string.Empty;
            public string Operacao_Convergente
            {
                get
                {
                    string retorno;
                    if (this.Operacao_Convergente_flcr_pkey.IsNullOrWhiteSpace())
                    {
                        // Fixed text for a missing convergent link; otherwise the same lookup as
                        // the divergent one, on its own new connection.
                        retorno = "ERRO - SEM OPERAÇÃO CONVERGENTE";
                    }
                    else
                    {
                        ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        StringBuilder strSQL = new StringBuilder();

                        strSQL.AppendLine("SELECT CAST(flcr_oper_code AS VARCHAR(MAX)) + ' | ' + oper_desc");
                        strSQL.AppendLine("FROM Process_Flow_Report");
                        strSQL.AppendLine("INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey");
                        strSQL.AppendLine("WHERE Process_Flow_Report.flcr_pkey = '" + Chave_Sql(this.Operacao_Convergente_flcr_pkey) + "'");

                        retorno = objConexao.Pegar_Campo(strSQL.ToString()).ToString();
                        objConexao.Fechar();
                    }
                    return retorno;
                }
            }
            /// <summary>
            /// Only stores the number and keys; Ficha stays empty until Carregar runs.
            /// </summary>
            public Sequencia(int Numero, string sPror_Pkey, string sProm_Pkey)
            {
                this.myProm_Pkey = sProm_Pkey;
                this.myPror_Pkey = sPror_Pkey;
                this.Sequencia_Numero = Numero;
            }

            public Exception Carregar(string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao = null)
            {
                // The keys given here replace those from the constructor and are used by later
                // calls on this object.
                this.myPror_Pkey = sPror_Pkey;
                this.myProm_Pkey = sProm_Pkey;
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        bFechar_Conexao = true;
                    }
                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Carregar");
                    // A non-blank programming key selects the programming filter; otherwise the
                    // order key is used.
                    if (!sProm_Pkey.IsNullOrWhiteSpace())
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey), false);
                    }
                    else
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    }
                    objStored.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, Sequencia_Numero, false);

                    objConexao.Carregar_Stored_Procedure(objStored);
                    // The Ficha list is replaced, not appended to, so a reload never duplicates
                    // rows.
                    this.Ficha = new List<Ficha>();
                    foreach (DataRow myRow in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        Ficha objFicha            = new Ficha();
                        objFicha.GridCol_flcr_pkey = myRow["flcr_pkey"].ToString();
                        objFicha.GridCol_Sequencia = Convert.ToInt32(myRow["flcr_sequencia"]);
                        objFicha.GridCol_flcr_prom_fkey = myRow["flcr_prom_fkey"].ToString();
                        objFicha.GridCol_flcr_pror_fkey = myRow["flcr_pror_fkey"].ToString();
                        objFicha.GridCol_flcr_oper_fkey = myRow["flcr_oper_fkey"].ToString();
                        objFicha.GridCol_flcr_ouqu_fkey = myRow["flcr_ouqu_fkey"].ToString();
                        objFicha.GridCol_prod_desc = myRow["prod_desc"].ToString();
                        objFicha.GridCol_flcr_oper_code = myRow["flcr_oper_code"].ToString();
                        objFicha.GridCol_oper_desc = myRow["oper_desc"].ToString();
                        objFicha.GridCol_Equipamento = myRow["Equipamento"].ToString();
                        objFicha.GridCol_flcr_tempo_padrao = Convert.ToDecimal(myRow["flcr_tempo_padrao"]);
                        objFicha.GridCol_flcr_tempo_setup = Convert.ToDecimal(myRow["flcr_tempo_setup"]);
                        // The Ignorar_CC flag "S" maps to Msg_00004 and anything else to
                        // Msg_00003. Ficha.GridCol_Ignorar_Centro_Trabalho_Bool compares against
                        // Msg_00004 to turn it back into a bool.
                        if (myRow["Ignorar_CC"].ToString() == "S")
                        {
                            objFicha.GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00004;
                        }
                        else
                        {
                            objFicha.GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00003;
                        }
                        // flcr_id is the barcode column filled by Adicionar_Operacao.
                        objFicha.GridCol_CodBar = myRow["flcr_id"].ToString();
                        objFicha.GridCol_flcr_prfl_fkey = myRow["flcr_prfl_fkey"].ToString();
                        objFicha.GridCol_oper_bloqueio = Convert.ToBoolean(myRow["oper_bloqueio"]);
                        objFicha.GridCol_flcr_order = Convert.ToInt32(myRow["flcr_order"]);
                        objFicha.GridCol_Operacao_Numero = myRow["Sequencia"].ToString();
                        objFicha.GridCol_Orientacao_Fabricacao = myRow["flcr_orientacao_fabricacao"].ToString();

                        objFicha.GridCol_Coletor_Em_Suspensao = Convert.ToBoolean(myRow["flcr_coletor_bloqueado"]);
                        objFicha.GridCol_Coletor_Em_Suspensao_Observacoes = myRow["flcr_coletor_bloqueado_memo"].ToString();

                        this.Ficha.Add(objFicha);
                    }

                    // Sequence 0 has no links, so both keys are reset to empty.
                    if (this.Sequencia_Numero == 0)
                    {
                        this.Operacao_Divergente_flcr_pkey = string.Empty;
                        this.Operacao_Convergente_flcr_pkey = string.Empty;
                    }
                    else
                    {
                        Stored_Procedure objStored_Carrega_Divergencia_Convergencia = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Pegar_Divergencia_Convergencia");
                        if (!sProm_Pkey.IsNullOrWhiteSpace())
                        {
                            objStored_Carrega_Divergencia_Convergencia.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                            objStored_Carrega_Divergencia_Convergencia.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey), false);
                        }
                        else
                        {
                            objStored_Carrega_Divergencia_Convergencia.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
                            objStored_Carrega_Divergencia_Convergencia.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        }
                        objStored_Carrega_Divergencia_Convergencia.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, Sequencia_Numero, false);

                        objConexao.Carregar_Stored_Procedure(objStored_Carrega_Divergencia_Convergencia);
                        // The procedure returns two tables: the first holds the divergent key and
                        // the second the convergent key. An empty table leaves the earlier value
                        // of that key in place.
                        if (objStored_Carrega_Divergencia_Convergencia.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            this.Operacao_Divergente_flcr_pkey = objStored_Carrega_Divergencia_Convergencia.Retorno_DataSet.Tables[0].Rows[0]["Divergente_flcr_pkey"].ToString();
                        }
                        if (objStored_Carrega_Divergencia_Convergencia.Retorno_DataSet.Tables[1].Rows.Count > 0)
                        {
                            this.Operacao_Convergente_flcr_pkey = objStored_Carrega_Divergencia_Convergencia.Retorno_DataSet.Tables[1].Rows[0]["Convergente_flcr_pkey"].ToString();
                        }
                    }
                    // Closes only a connection opened here; a caller's connection stays open on
                    // success.
                    if (bFechar_Conexao)
                        objConexao.Fechar();
                    return null;
                }
                catch (Exception ex)
                {
                    // On failure, any open connection is closed, including one passed in by the
                    // caller, and the error is returned instead of thrown.
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                    return ex;
                }
            }

            /// <summary>
            /// Reseta o número para cada operação.
            /// </summary>
            public Exception Resetar_Numero_Operacoes(ConexaoSqlClient objConexao = null)
            {
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        bFechar_Conexao = true;
                    }

                    // Fetches the sequence's rows in the order the procedure returns them, then
                    // renumbers each one in turn.
                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Carregar");

                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey), false);
                    }
                    else
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myPror_Pkey), false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    }
                    objStored.Adicionar_Parametro("@flcr_sequencia", System.Data.SqlDbType.Int, Sequencia_Numero, false);
                    objConexao.Carregar_Stored_Procedure(objStored);

                    // Orders start at 1 and codes at 10, both in steps. Example: three rows become
                    // orders 1, 2 and 3 with codes 10, 20 and 30.
                    int i = 1;
                    int l = 10;
                    foreach (DataRow myRow in objStored.Retorno_DataSet.Tables[0].Rows)
                    {
                        objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Atualizar");
                        objStored.Adicionar_Parametro("@flcr_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myRow["flcr_pkey"].ToString()), false);
                        objStored.Adicionar_Parametro("@flcr_oper_code", System.Data.SqlDbType.Int, l, false);
                        objStored.Adicionar_Parametro("@flcr_order", System.Data.SqlDbType.Int, i, false);
                        objConexao.Executar_Stored_Procedure(objStored);
                        i += 1;
                        l += 10;
                    }
                    // The connection is closed before the link check. The check receives no
                    // connection, so it opens and closes its own.
                    if (bFechar_Conexao)
                        objConexao.Fechar();
                    // Re-applies the divergent and convergent keys held from the last Carregar to
                    // the new first and last rows. For sequence 0 it returns null at once.
                    return Ficha_Circulante.Verificar_Divergencia_Convergencia(Sequencia_Numero, myProm_Pkey, myPror_Pkey, this.Operacao_Divergente_flcr_pkey, this.Operacao_Convergente_flcr_pkey);
                }
                catch (Exception ex)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                    return ex;
                }
            }

            /// <summary>
            /// Adiciona uma nova operação a essa sequência. 
            /// </summary>
            public Exception Adicionar_Operacao(clsOperacao_Fabril Operacao_Fabril, clsEquipamento Equipamento, decimal Tempo_Producao, decimal Tempo_Setup, clsProduto objProduto, decimal Tempo_Ociosidade = 0, bool Ignorar_Centro_Trabalho = false, string sOrigem_Rota_ValnoTra_Prfl_pkey = "", string sOrigem_Rota_ID = "", string sOrientacao_Fabricacao = "", ConexaoSqlClient objConexao = null)
            {
                // Inserts one operation row at the end of this sequence and returns any error
                // instead of throwing it.
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        bFechar_Conexao = true;
                    }

                    //Se só veio o ID, carrega o PKEY.
                    if(Operacao_Fabril.Pkey.IsNullOrWhiteSpace() && Operacao_Fabril.ID > int.MinValue)
                    {
                        // An ID above int.MinValue counts as set; the operation key is then looked
                        // up from it and written back into the caller's object.
                        Operacao_Fabril.Pkey = objConexao.Pegar_Campo(string.Format("SELECT oper_pkey FROM Operations_And_Activities WHERE oper_id = {0}", Operacao_Fabril.ID)).ToString();
                    }

                    SQLEdit objEdit = new SQLEdit();
                    objEdit.AddNew("Process_Flow_Report", SQLEdit.eType.Sql_Server);
                    // The raw text NewId() lets the database generate the key of the new row.
                    objEdit.Fd("flcr_pkey", "NewId()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                    objEdit.Fd("flcr_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    // The equipment ID, not a key, is stored in flcr_ouqu_fkey.
                    objEdit.Fd("flcr_ouqu_fkey", Equipamento.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("flcr_oper_fkey", Operacao_Fabril.Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objEdit.Fd("flcr_tempo_padrao", Tempo_Producao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("flcr_tempo_setup", Tempo_Setup, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("flcr_tempo_ociosidade", Tempo_Ociosidade, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objEdit.Fd("flcr_ignorar_centro_trabalho", Ignorar_Centro_Trabalho, SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean, 0, false);
                    // The order key is always written; the programming key is written only when
                    // present and stored as NULL otherwise.
                    objEdit.Fd("flcr_pror_fkey", myPror_Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                        objEdit.Fd("flcr_prom_fkey", myProm_Pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    else
                        objEdit.Fd("flcr_prom_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                    //Parametros de Origem de Identificação de rota de processos.
                    if (!sOrigem_Rota_ValnoTra_Prfl_pkey.IsNullOrWhiteSpace())
                        objEdit.Fd("flcr_prfl_fkey", sOrigem_Rota_ValnoTra_Prfl_pkey, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    else
                        objEdit.Fd("flcr_prfl_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                   
                    // Both a blank route ID and "-1" store NULL.
                    if (!sOrigem_Rota_ID.IsNullOrWhiteSpace() && sOrigem_Rota_ID != "-1")
                        objEdit.Fd("flcr_rotaf_id", sOrigem_Rota_ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    else
                        objEdit.Fd("flcr_rotaf_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                    int iProxima_Ordem = 0;
                    //Ordem da Operação.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                    {
                        // The next order is one past the highest in the same sheet and sequence.
                        // Example: the highest order is 3, so the new row gets 4; an empty
                        // sequence gets 1 through ISNULL.
                        iProxima_Ordem = Convert.ToInt32(objConexao.Pegar_Campo(string.Format("SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo FROM Process_Flow_Report WHERE flcr_prom_fkey = '{0}' AND flcr_sequencia = {1}", Chave_Sql(myProm_Pkey), Sequencia_Numero)));
                    }
                    else
                    {
                        iProxima_Ordem = Convert.ToInt32(objConexao.Pegar_Campo(string.Format("SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo FROM Process_Flow_Report WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{0}' AND flcr_sequencia = {1}", Chave_Sql(myPror_Pkey), Sequencia_Numero)));
                    }
                    objEdit.Fd("flcr_order", iProxima_Ordem, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    // The code follows the order times ten, matching Resetar_Numero_Operacoes.
                    // Example: order 4 gives code 40.
                    objEdit.Fd("flcr_oper_code", (iProxima_Ordem * 10), SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    //Código de barras sequencial.
                    StringBuilder strSQL_Max = new StringBuilder();
                    // This barcode counter is shared by every row of the table whose flcr_id
                    // starts with 'X', not counted per order. The text after the first character
                    // is read as a number and incremented. The result is passed to dbo.Fc_EVRANO_Zero
                    // with 9 and prefixed with 'X'. With no such row, ISNULL starts from 0.
                    // Example: if the highest numeric part is 41, the new id is built from 42.
                    strSQL_Max.Append("SELECT");
                    strSQL_Max.Append("    'X' + ");
                    strSQL_Max.Append("    dbo.Fc_EVRANO_Zero(");
                    strSQL_Max.Append("        CAST(");
                    strSQL_Max.Append("            ISNULL(");
                    strSQL_Max.Append("                SUBSTRING(MAX(flcr_id), 2, 100)");
                    strSQL_Max.Append("            , 0) ");
                    strSQL_Max.Append("        AS INT)+1");
                    strSQL_Max.Append("    , 9) ");
                    strSQL_Max.Append("FROM Process_Flow_Report ");
                    strSQL_Max.Append("WHERE LEFT(flcr_id, 1) = 'X'");
                    // The barcode subquery is wrapped in parentheses and placed inside the INSERT
                    // itself, so the number is computed when the row is written.
                    objEdit.Fd("flcr_id", string.Format("({0})", strSQL_Max), SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                    objEdit.Fd("flcr_sequencia", Sequencia_Numero, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    //NULL em Convergente e Divergente
                    objEdit.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                    // A new operation starts with no links. This method does not call
                    // Verificar_Divergencia_Convergencia, so links change only when another method
                    // calls it.
                    objEdit.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                    objEdit.Fd("flcr_orientacao_fabricacao", sOrientacao_Fabricacao, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    objEdit.CreateSQL();

                    // The whole row is written as a single INSERT statement built by SQLEdit.
                    objConexao.Executar_Sql(objEdit.SQL);
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    // Closes only a connection opened here; a caller's connection is left open and
                    // the error is returned.
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        if (bFechar_Conexao)
                        {
                            objConexao.Fechar();
                        }
                    }
                    return ex;
                }
            }
        }

        /// <summary>
        /// One operation row of a sequence, filled from the same columns by Sequencia.Carregar and
        /// by its own Carregar. Its methods act on that row by GridCol_flcr_pkey and find neighbour
        /// rows through the sheet filter.
        /// </summary>
        public class Ficha
        {
            public string GridCol_flcr_pkey { get; set; }
            public int GridCol_Sequencia { get; set; }
            public string GridCol_CodBar { get; set; } = string.Empty;
            public string GridCol_flcr_prom_fkey { get; set; }
            public string GridCol_flcr_pror_fkey { get; set; }
            public string GridCol_flcr_prfl_fkey { get; set; } = string.Empty;
            public string GridCol_flcr_oper_fkey { get; set; }
            public string GridCol_flcr_ouqu_fkey { get; set; }
            public string GridCol_prod_desc { get; set; }
            public string GridCol_flcr_oper_code { get; set; }
            public string GridCol_oper_desc { get; set; }
            public string GridCol_Equipamento { get; set; }
            public decimal GridCol_flcr_tempo_padrao { get; set; }
            public decimal GridCol_flcr_tempo_setup { get; set; }
            /// <summary>
            /// Derived from the display text, so it is true only when that text equals Msg_00004,
            /// the value Carregar assigns for the flag "S".
            /// </summary>
            public bool GridCol_Ignorar_Centro_Trabalho_Bool => (GridCol_Ignorar_Centro_Trabalho_String == BriveVan.Negocios.Idiomas.Mensagens.Msg_00004);
            public string GridCol_Ignorar_Centro_Trabalho_String { get; set; }
            public bool GridCol_oper_bloqueio { get; set; }
            public int GridCol_flcr_order { get; set; }
            public string GridCol_Operacao_Numero { get; set; } = string.Empty;
            public string GridCol_Orientacao_Fabricacao { get; set; } = string.Empty;
            public bool GridCol_Coletor_Em_Suspensao { get; set; }
            public string GridCol_Coletor_Em_Suspensao_Observacoes { get; set; } = string.Empty;

            /// <summary>
            /// Filtro da ficha desta operação, pela programação ou, sem ela, pela ordem de produção.
            /// </summary>
            private string Filtro_Ficha_Sql()
            {
                // Mirrors the sheet filter used elsewhere: the programming key when present,
                // otherwise a NULL programming key plus the order key.
                if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                    return string.Format("flcr_prom_fkey = '{0}'", Chave_Sql(GridCol_flcr_prom_fkey));
                return string.Format("flcr_prom_fkey IS NULL AND flcr_pror_fkey = '{0}'", Chave_Sql(GridCol_flcr_pror_fkey));
            }

            /// <summary>
            /// Carrega de forma individual uma única operação com todas as suas propriedades.
            /// </summary>
            public Exception Carregar(string GridCol_flcr_pkey, ConexaoSqlClient objConexao = null)
            {
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        bFechar_Conexao  = true;
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    }

                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Carregar_Individual");

                    // The parameter GridCol_flcr_pkey shadows the property, so the row looked up
                    // is the one given, and the property is overwritten from the result.
                    objStored.Adicionar_Parametro("@flcr_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Carregar_Stored_Procedure(objStored);

                    // When no row is found, it still returns null and leaves every property
                    // unchanged.
                    if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow myRow = objStored.Retorno_DataSet.Tables[0].Rows[0];

                        this.GridCol_flcr_pkey = myRow["flcr_pkey"].ToString();
                        GridCol_Sequencia = Convert.ToInt32(myRow["flcr_sequencia"]);
                        GridCol_flcr_prom_fkey = myRow["flcr_prom_fkey"].ToString();
                        GridCol_flcr_pror_fkey = myRow["flcr_pror_fkey"].ToString();
                        GridCol_flcr_oper_fkey = myRow["flcr_oper_fkey"].ToString();
                        GridCol_flcr_ouqu_fkey = myRow["flcr_ouqu_fkey"].ToString();
                        GridCol_prod_desc = myRow["prod_desc"].ToString();
                        GridCol_flcr_oper_code = myRow["flcr_oper_code"].ToString();
                        GridCol_oper_desc = myRow["oper_desc"].ToString();
                        GridCol_Equipamento = myRow["Equipamento"].ToString();
                        GridCol_flcr_tempo_padrao = Convert.ToDecimal(myRow["flcr_tempo_padrao"]);
                        GridCol_flcr_tempo_setup = Convert.ToDecimal(myRow["flcr_tempo_setup"]);
                        if (myRow["Ignorar_CC"].ToString() == "S")
                        {
                            GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00004;
                        }
                        else
                        {
                            GridCol_Ignorar_Centro_Trabalho_String = BriveVan.Negocios.Idiomas.Mensagens.Msg_00003;
                        }
                        GridCol_CodBar = myRow["flcr_id"].ToString();
                        GridCol_flcr_prfl_fkey = myRow["flcr_prfl_fkey"].ToString();
                        GridCol_oper_bloqueio = Convert.ToBoolean(myRow["oper_bloqueio"]);
                        GridCol_flcr_order = Convert.ToInt32(myRow["flcr_order"]);
                        GridCol_Operacao_Numero = myRow["Sequencia"].ToString();
                        GridCol_Orientacao_Fabricacao = myRow["flcr_orientacao_fabricacao"].ToString();
                        GridCol_Coletor_Em_Suspensao = Convert.ToBoolean(myRow["flcr_coletor_bloqueado"]);
                        GridCol_Coletor_Em_Suspensao_Observacoes = myRow["flcr_coletor_bloqueado_memo"].ToString();

                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    // Closes only a connection opened here, whether the load succeeded or threw.
                    if(bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
            public Exception Excluir_Operacao(ConexaoSqlClient objConexao = null)
            {
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        bFechar_Conexao = true;
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    }
                    // The check procedure returns two tables, each with a Total: counts of links
                    // pointing to this row as divergent and as convergent.
                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Checar_Divergencia_Convergencia");

                    objStored.Adicionar_Parametro("@flcr_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Carregar_Stored_Procedure(objStored);
                    int iDivergencia = Convert.ToInt32(objStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                    int iConvergencia = Convert.ToInt32(objStored.Retorno_DataSet.Tables[1].Rows[0]["Total"]);

                    // Any link pointing at this row blocks deletion with an informative exception,
                    // and nothing is deleted.
                    if (iDivergencia > 0 || iConvergencia > 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Existem operações que divergem ou convergem para a operação selecionada, não sendo possível excluí-la.");
                    }

                    // Deletes the row only after the link check passed; later rows keep their
                    // orders and codes.
                    objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Operacao");
                    objStored.Adicionar_Parametro("@flcr_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Executar_Stored_Procedure(objStored);
                    return null;
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    if(bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
            public Exception Alterar_Ordem_Up(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    // An order below 1 has nothing above it, so the method returns null without
                    // changes.
                    if (GridCol_flcr_order < 1)
                    {
                        return null;
                    }

                    // Finds the row directly above, with order minus one, in the same sheet and
                    // sequence.
                    string sUltima = objConexao.Pegar_Campo(string.Format("SELECT flcr_pkey FROM Process_Flow_Report WHERE {0} AND flcr_sequencia = {1} AND flcr_order = {2}", Filtro_Ficha_Sql(), GridCol_Sequencia, GridCol_flcr_order - 1)).ToString();

                    Exception objExcep = null;

                    if (!string.IsNullOrWhiteSpace(sUltima))
                    {
                        // The four updates and the link check run in one transaction.
                        objConexao.Transacao_Begin();


                        SQLEdit objSQLEdit = new SQLEdit();
                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(GridCol_flcr_pkey) + "'", SQLEdit.eType.Sql_Server);
                        // Swaps the two orders. Example: this row at order 3, code 30 and the row
                        // above at order 2 become 2/20 and 3/30.
                        objSQLEdit.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(GridCol_flcr_pkey) + "'", SQLEdit.eType.Sql_Server);
                        // The code is recomputed after the order update, so it reflects the new
                        // order; doing it first would keep the old code.
                        objSQLEdit.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sUltima) + "'", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sUltima) + "'", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        // Runs on the same connection and before the commit, so rewritten links
                        // belong to the same unit as the swap.
                        objExcep = Verificar_Divergencia_Convergencia(sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);

                        objConexao.Transacao_Commit(false);
                    }

                    // In-memory GridCol_flcr_order is not updated here; reload the sequence to see
                    // the new positions. With no row above, nothing changes and null is returned.
                    return objExcep;
                }
                catch (Exception)
                {
                    // On error the open connection is rolled back and closed, then the error is
                    // rethrown.
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar_e_Rollback();
                    }
                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
            public Exception Alterar_Ordem_Down(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    // Mirror of Alterar_Ordem_Up: it finds the row with order plus one and swaps
                    // with it. There is no lower bound check, since a missing next row already
                    // leaves everything unchanged.
                    string sProxima = objConexao.Pegar_Campo(string.Format("SELECT flcr_pkey FROM Process_Flow_Report WHERE {0} AND flcr_sequencia = {1} AND flcr_order = {2}", Filtro_Ficha_Sql(), GridCol_Sequencia, GridCol_flcr_order + 1)).ToString();
                    Exception objExcep = null;

                    if (!string.IsNullOrWhiteSpace(sProxima))
                    {
                        objConexao.Transacao_Begin();

                        SQLEdit objSQLEdit = new SQLEdit();
                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(GridCol_flcr_pkey) + "'", SQLEdit.eType.Sql_Server);
                        // Example: this row at order 2, code 20 and the row below at order 3
                        // become 3/30 and 2/20.
                        objSQLEdit.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(GridCol_flcr_pkey) + "'", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sProxima) + "'", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        objSQLEdit.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Chave_Sql(sProxima) + "'", SQLEdit.eType.Sql_Server);
                        objSQLEdit.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);

                        // The link check runs inside the open transaction before the commit, as in
                        // Alterar_Ordem_Up.
                        objExcep = Verificar_Divergencia_Convergencia(sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);

                        objConexao.Transacao_Commit(false);
                    }

                    return objExcep;
                }
                catch (Exception)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar_e_Rollback();
                    }
                    throw;
                }
                finally
                {
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
            /// <summary>
            /// Returns the component rows assigned to this operation in the out table; the table is
            /// null if an error escapes.
            /// </summary>
            public Exception Pegar_Produtos_Atribuidos(out DataTable dados, ConexaoSqlClient objConexao = null)
            {
                dados = null;
                bool bFechar_Conexao = false;
                try
                {

                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        bFechar_Conexao = true;
                    }

                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Pegar_Produtos_Atribuidos");

                    objStored.Adicionar_Parametro("@flcri_flcr_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Carregar_Stored_Procedure(objStored);
                    dados = objStored.Retorno_DataSet.Tables[0];
                    return null;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if(bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
            /// <summary>
            /// Removes one assigned component by its integer id. It always opens and closes its own
            /// connection.
            /// </summary>
            public Exception Excluir_Produto_Atribuido(int iFlcri_id)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Produto_Atribuido");

                    objStored.Adicionar_Parametro("@flcri_id", System.Data.SqlDbType.Int, iFlcri_id, false);
                    objConexao.Executar_Stored_Procedure(objStored);
                    return null;
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }      
            }
            /// <summary>
            /// Removes every component assigned to this operation, using the caller's connection
            /// when one is given.
            /// </summary>
            public Exception Excluir_Todos_Componentes(ConexaoSqlClient objConexao = null)
            {
                bool bFechar_Conexao = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                        bFechar_Conexao = true;
                    }

                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Todos_Componentes");

                    // Only this operation's key is sent; rows are matched by it, not by sequence.
                    objStored.Adicionar_Parametro("@flcri_flcr_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Executar_Stored_Procedure(objStored);
                    return null;
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    if(bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }

            /// <summary>
            /// Sends the sheet key, either the programming or the order, together with this row's
            /// key to the procedure that assigns the remaining components to this operation.
            /// </summary>
            public Exception Atribuir_Componentes_Restantes()
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes");

                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_prom_fkey), false);
                    }
                    else
                    {
                        objStored.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pror_fkey), false);
                        objStored.Adicionar_Parametro("@prom_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    }
                    objStored.Adicionar_Parametro("@flcr_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey), false);
                    objConexao.Executar_Stored_Procedure(objStored);
                    return null;
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }

            /// <summary>
            /// Verifica se existem divergências ou convergências para a Sequencia desta operação.
            /// </summary>
            public Exception Verificar_Divergencia_Convergencia(string sFlcr_divergente_flcr_fkey, string sFlcr_convergente_flcr_fkey, ConexaoSqlClient objConexao)
            {
                // Delegates to the static check with this row's sequence and sheet keys. The
                // connection is passed so it can run inside the caller's transaction.
                return Ficha_Circulante.Verificar_Divergencia_Convergencia(GridCol_Sequencia, GridCol_flcr_prom_fkey, GridCol_flcr_pror_fkey, sFlcr_divergente_flcr_fkey, sFlcr_convergente_flcr_fkey, objConexao);
            }

            /// <summary>
            /// Bloqueia o aceso ao módulo coletor quando a operação que esta iniciando foi finalizada.
            /// Ou seja, como a ultima operação possui o dever de informar as quantidades boas e rejeitadas de forma correta,
            /// nós sugerimos que a partir do momento que esta operação seja finalizada que o operador procure o supervisor e
            /// confirme as quantidades adicionadas no sistema (Havendo comprovação das mesmas sendo apontadas corretamente).
            /// </summary>
            public Exception Suspender_Modulo_Coletor_Apos(string sLog_Fonte, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
            {
                // Blocks the collector after this operation, storing the message shown on the
                // collector and logging the reason.
                return _Suspender_Modulo_Coletor_Apos(sLog_Fonte, true, observacoes_coletor, sMotivo_Suspensao, objConexao);
            }

            /// <summary>
            /// Libera o único acesso ao módulo coletor desta ficha com base na programação atual.
            /// </summary>
            public Exception Liberar_Modulo_Coletor_Apos(string sLog_Fonte, ConexaoSqlClient objConexao = null)
            {
                // Unblocks the collector for this operation and sends an empty memo, so the stored
                // collector message is replaced by empty text.
                return _Suspender_Modulo_Coletor_Apos(sLog_Fonte, false, string.Empty, string.Empty, objConexao);
            }

            public Exception _Suspender_Modulo_Coletor_Apos(string sLog_Fonte, bool bloquear, string observacoes_coletor, string sMotivo_Suspensao, ConexaoSqlClient objConexao = null)
            {
                bool bFechar_Conexao = false;
                bool bTransacao_Iniciada = false;
                try
                {
                    if (objConexao == null)
                    {
                        bFechar_Conexao = true;
                        objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    }

                    clsOrdem_Producao_Programacao programacao = null;
                    // The programming is loaded only to put its ID into the log text; without a
                    // programming key the log says it is not programmed.
                    if (!string.IsNullOrWhiteSpace(this.GridCol_flcr_prom_fkey))
                    {
                        programacao = new clsOrdem_Producao_Programacao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        programacao.Pkey = this.GridCol_flcr_prom_fkey;
                        programacao.Carregar();
                    }



                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Suspender_Modulo_Coletor_Apos");

                    objStored.Adicionar_Parametro("@flcr_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.GridCol_flcr_pkey), false);
                    // bloquear becomes the bit stored on the row: true when suspending, false when
                    // releasing.
                    objStored.Adicionar_Parametro("@flcr_coletor_bloqueado", System.Data.SqlDbType.Bit, bloquear, false);
                    objStored.Adicionar_Parametro("@flcr_coletor_bloqueado_memo", System.Data.SqlDbType.VarChar, observacoes_coletor, false);

                    // The flag update and the event record share one transaction, so a failed
                    // event record also undoes the flag change.
                    objConexao.Transacao_Begin();
                    bTransacao_Iniciada = true;
                    objConexao.Executar_Stored_Procedure(objStored);

                    string sObservacao;
                    BriveVan.Objetos.Eventos.eEventos evento;

                    if(bloquear)
                    {
                        evento = Eventos.eEventos.Apontamento_Coletor_Suspender_Operacao_Apos;
                        if (programacao != null)
                        {
                            // Example log text: "Prom_ID: 12 | Sequ: 1 | Oper: 3 | Atividade:
                            // CORTE | Motivo: … | Mensagem no Coletor: …".
                            sObservacao = string.Format("Prom_ID: {0} | Sequ: {1} | Oper: {2} | Atividade: {3} | Motivo: {4} | Mensagem no Coletor: {5}", programacao.ID, this.GridCol_Sequencia, this.GridCol_Operacao_Numero, this.GridCol_oper_desc, sMotivo_Suspensao, observacoes_coletor);
                        }
                        else
                        {
                            sObservacao = string.Format("Prom_ID: NÃO PROGRAMADA | Sequ: {0} | Oper: {1} | Atividade: {2} | Motivo: {3} | Mensagem no Coletor: {4}", this.GridCol_Sequencia, this.GridCol_Operacao_Numero, this.GridCol_oper_desc, sMotivo_Suspensao, observacoes_coletor);
                        }
                    }
                    else
                    {
                        evento = Eventos.eEventos.Apontamento_Coletor_Liberar_Operacao_Apos;
                        if (programacao != null)
                        {
                            sObservacao = string.Format("Prom_ID: {0} | Sequ: {1} | Oper: {2} | Atividade: {3}", programacao.ID, this.GridCol_Sequencia, this.GridCol_Operacao_Numero, this.GridCol_oper_desc);
                        }
                        else
                        {
                            sObservacao = string.Format("Prom_ID: NÃO PROGRAMADA | Sequ: {0} | Oper: {1} | Atividade: {2}", this.GridCol_Sequencia, this.GridCol_Operacao_Numero, this.GridCol_oper_desc);
                        }
                    }

                    // The event is recorded on the same connection, keyed by the row's barcode and
                    // primary key.
                    BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao,
                                                                   evento,
                                                                   sLog_Fonte,
                                                                   this.GridCol_CodBar,
                                                                   this.GridCol_flcr_pkey,
                                                                   sObservacao);
                    objConexao.Transacao_Commit(false);

                    return null;
                }
                catch (Exception)
                {
                    // Rolls back only when the transaction was started here and the connection is
                    // open, then rethrows; the finally block closes only a connection opened here.
                    if (bTransacao_Iniciada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Transacao_Rollback();
                    throw;
                }
                finally
                {
                    if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
