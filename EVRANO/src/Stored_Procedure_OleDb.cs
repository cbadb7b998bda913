/*
 * Collects what is needed to run an OLE DB stored procedure: a name, an ordered list of input
 * parameters, at most one return parameter, and slots for its results (a single value, a data
 * reader, a DataSet and an affected-row count). Callers add parameters one at a time, and each is
 * appended to the list in call order. The result setters are internal, so only code in the same
 * assembly can fill those slots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace EVRANO
{
    /// <summary>
    /// Classe responsável por todo o processo de stored procedure do OLE DB
    /// </summary>
    public class Stored_Procedure_OleDb
    {
        private string myStored_Procedure;
        /// <summary>
        /// Created with the object so that Adicionar_Parametro can append at once; the list keeps
        /// insertion order.
        /// </summary>
        private List<Stored_Procedure_Parametro_OleDb> myParametros = new List<Stored_Procedure_Parametro_OleDb>();
        /// <summary>
        /// Stays null until an Adicionar_Parametro_Retorno overload runs; each later call replaces
        /// it, so only one return parameter is ever kept.
        /// </summary>
        private Stored_Procedure_Parametro_OleDb myParametro_Retorno;
        private object myRetorno_Valor;
        private OleDbDataReader myRetorno_OleDbDataReader;
        private DataSet myRetorno_DataSet;
        private int myRegistros_Afetados;

        /// <summary>
        /// Construtor da classe de comando de stored procedure
        /// </summary>
        /// <param name="sStored_Procedure">Nome da Stored_Procedure</param>
        public Stored_Procedure_OleDb(string sStored_Procedure)
        {
            myStored_Procedure = sStored_Procedure;
            // Created here so that Retorno_DataSet is not null before any result is assigned.
            myRetorno_DataSet = new DataSet();
        }

        /// <summary>
        /// Utilizado para salvar o nome da Stored_Procedure
        /// </summary>
        public string Stored_Procedure
        {
            get { return myStored_Procedure; }
            set { myStored_Procedure = value; }
        }

        public List<Stored_Procedure_Parametro_OleDb> Parametros
        {
            get { return myParametros; }
            // Replacing the list drops every parameter added before, including those added through
            // Adicionar_Parametro.
            internal set { myParametros = value; }
        }

        /// <summary>
        /// Getter only, so the return parameter can be set only through
        /// Adicionar_Parametro_Retorno.
        /// </summary>
        internal Stored_Procedure_Parametro_OleDb Parametro_Retorno
        {
            get { return myParametro_Retorno; }
        }

        public object Retorno_Valor
        {
            get { return myRetorno_Valor; }
            internal set { myRetorno_Valor = value; }
        }

        public OleDbDataReader Retorno_OleDbDataReader
        {
            get { return myRetorno_OleDbDataReader; }
            internal set { myRetorno_OleDbDataReader = value; }
        }

        public DataSet Retorno_DataSet
        {
            get { return myRetorno_DataSet; }
            internal set { myRetorno_DataSet = value; }
        }

        public int Registros_Afetados
        {
            get { return myRegistros_Afetados; }
            set { myRegistros_Afetados = value; }
        }

        /// <summary>
        /// Utilizado para Adicionar um Parâmetro a Stored_Procedure, utilizando Nome, Tipo de Dados e Valor
        /// </summary>
        public void Adicionar_Parametro(string Nome, OleDbType Tipo_Dados, object Valor)
        {
            Stored_Procedure_Parametro_OleDb myStored_Procedure_Parametro;

            myStored_Procedure_Parametro = new Stored_Procedure_Parametro_OleDb();
            myStored_Procedure_Parametro.Nome_Parametro = Nome;
            myStored_Procedure_Parametro.Tipo_Dados = Tipo_Dados;
            // The value is stored exactly as given; a C# null is not turned into DBNull.Value
            // here.
            myStored_Procedure_Parametro.Valor = Valor;

            myParametros.Add(myStored_Procedure_Parametro);
        }

        /// <summary>
        /// Utilizado para Adicionar um Parâmetro a Stored_Procedure, com Nome, Tipo de Dados e Valor Nulo
        /// </summary>
        public void Adicionar_Parametro(string Nome, OleDbType Tipo_Dados)
        {
            Stored_Procedure_Parametro_OleDb myStored_Procedure_Parametro;

            myStored_Procedure_Parametro = new Stored_Procedure_Parametro_OleDb();
            myStored_Procedure_Parametro.Nome_Parametro = Nome;
            myStored_Procedure_Parametro.Tipo_Dados = Tipo_Dados;
            // DBNull.Value, not null, is what marks a database NULL for this parameter.
            myStored_Procedure_Parametro.Valor = DBNull.Value;

            myParametros.Add(myStored_Procedure_Parametro);
        }

        public void Adicionar_Parametro_Retorno(string Nome, OleDbType Tipo_Dados, int iTamanho)
        {
            myParametro_Retorno = new Stored_Procedure_Parametro_OleDb();
            myParametro_Retorno.Nome_Parametro = Nome;
            myParametro_Retorno.Tipo_Dados = Tipo_Dados;
            // The size is recorded for the return parameter, for example the length of a text
            // output.
            myParametro_Retorno.Tamanho = iTamanho;
        }

        public void Adicionar_Parametro_Retorno(string Nome, OleDbType Tipo_Dados)
        {
            myParametro_Retorno = new Stored_Procedure_Parametro_OleDb();
            myParametro_Retorno.Nome_Parametro = Nome;
            myParametro_Retorno.Tipo_Dados = Tipo_Dados;
            // A size of 0 is recorded when the caller gives none.
            myParametro_Retorno.Tamanho = 0;
        }
    }
}
