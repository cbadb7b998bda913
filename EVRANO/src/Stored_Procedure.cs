/*
 * Describes one stored procedure call before and after it runs. Stored_Procedure holds the
 * procedure name, an ordered list of input parameters, at most one return parameter and slots for
 * the results. Callers add inputs with Adicionar_Parametro, where Permite_Nulo turns per-type
 * sentinel values into DBNull.Value, and name an output with Adicionar_Parametro_Retorno. The
 * result properties have internal setters, so code outside the assembly can only read
 * Retorno_Valor, Retorno_SqlDataReader and Retorno_DataSet. Registros_Afetados is the exception
 * and is publicly settable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace EVRANO
{
    /// <summary>
    /// Holds one parameter; the setters store what they are given without checking Valor against
    /// Tipo_Dados.
    /// </summary>
    public class Stored_Procedure_Parametro
    {
        private string myNome_Parametro;
        public string Nome_Parametro
        {
            get
            {
                return myNome_Parametro;
            }
            set
            {
                myNome_Parametro = value;
            }
        }

        private SqlDbType myTipo_Dados;
        public SqlDbType Tipo_Dados
        {
            get
            {
                return myTipo_Dados;
            }
            set
            {
                myTipo_Dados = value;
            }
        }

        private object myValor;
        public object Valor
        {
            get
            {
                return myValor;
            }
            set
            {
                myValor = RuntimeHelpers.GetObjectValue(value);
            }
        }

        /// <summary>
        /// Adicionar_Parametro leaves this at 0; only the return-parameter overloads set it.
        /// </summary>
        private int myTamanho;
        public int Tamanho
        {
            get
            {
                return myTamanho;
            }
            set
            {
                myTamanho = value;
            }
        }

    }
    public class Stored_Procedure
    {
        private string myStored_Procedure;
        public string Nome_Procedure
        {
            get
            {
                return myStored_Procedure;
            }
            set
            {
                myStored_Procedure = value;
            }
        }

        /// <summary>
        /// Input parameters in the order they were added. The internal setter lets outside code
        /// change the list's contents but not replace the list.
        /// </summary>
        private List<Stored_Procedure_Parametro> myParametros;
        public List<Stored_Procedure_Parametro> Parametros
        {
            get
            {
                return myParametros;
            }
            internal set
            {
                myParametros = value;
            }
        }

        /// <summary>
        /// The single return parameter, kept apart from Parametros and null until
        /// Adicionar_Parametro_Retorno runs; each later call replaces it.
        /// </summary>
        private Stored_Procedure_Parametro myParametro_Retorno;
        internal Stored_Procedure_Parametro Parametro_Retorno
        {
            get
            {
                return myParametro_Retorno;
            }
        }

        private object myRetorno_Valor;
        public object Retorno_Valor
        {
            get
            {
                return myRetorno_Valor;
            }
            internal set
            {
                myRetorno_Valor = RuntimeHelpers.GetObjectValue(value);
            }
        }

        private SqlDataReader myRetorno_SqlDataReader;
        public SqlDataReader Retorno_SqlDataReader
        {
            get
            {
                return myRetorno_SqlDataReader;
            }
            internal set
            {
                myRetorno_SqlDataReader = value;
            }
        }

        private DataSet myRetorno_DataSet;
        public DataSet Retorno_DataSet
        {
            get
            {
                return myRetorno_DataSet;
            }
            internal set
            {
                myRetorno_DataSet = value;
            }
        }

        private int myRegistros_Afetados;
        public int Registros_Afetados
        {
            get
            {
                return myRegistros_Afetados;
            }
            set
            {
                myRegistros_Afetados = value;
            }
        }

        /// <summary>
        /// Parametros and Retorno_DataSet start empty rather than null. Retorno_Valor and
        /// Retorno_SqlDataReader stay null, and Registros_Afetados stays 0.
        /// </summary>
        public Stored_Procedure(string sStored_Procedure)
        {
            myParametros = new List<Stored_Procedure_Parametro>();
            myStored_Procedure = sStored_Procedure;
            myRetorno_DataSet = new DataSet();
        }

        public void Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados, object Valor, bool Permite_Nulo = false)
        {
            var xParametro = new Stored_Procedure_Parametro();
            xParametro.Nome_Parametro = Nome;
            xParametro.Tipo_Dados = Tipo_Dados;

            if (Permite_Nulo)
            {
                if (Valor is null)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Char && Operators.CompareString(Valor.ToString().Trim(), "", false) == 0)
                {
                    // The value is trimmed before the comparison, so a whitespace-only value such
                    // as "   " counts as missing.
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.VarChar && Operators.CompareString(Valor.ToString().Trim(), "", false) == 0)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Date && DateTime.Compare(Convert.ToDateTime(Valor), DateTime.MinValue) == 0)
                {
                    // The type is tested first, so Convert.ToDateTime runs only for date types.
                    // For those types, a non-null value that cannot be converted throws.
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTime && DateTime.Compare(Convert.ToDateTime(Valor), DateTime.MinValue) == 0)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTime2 && DateTime.Compare(Convert.ToDateTime(Valor), DateTime.MinValue) == 0)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.SmallDateTime && DateTime.Compare(Convert.ToDateTime(Valor), DateTime.MinValue) == 0)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.DateTimeOffset && (DateTimeOffset)Valor == DateTimeOffset.MinValue)
                {
                    // The unboxing cast requires Valor to be a boxed DateTimeOffset; a DateTime or
                    // string here throws InvalidCastException.
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Decimal && Convert.ToDouble(Valor) == double.MinValue)
                {
                    // The value is compared after conversion to double, so only a value that
                    // converts to exactly double.MinValue becomes null.
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Money && Convert.ToDouble(Valor) == double.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Float && Convert.ToDouble(Valor) == double.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Real && Convert.ToSingle(Valor) == float.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.Int && Convert.ToInt32(Valor) == int.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.SmallInt && Convert.ToInt16(Valor) == short.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else if (Tipo_Dados == SqlDbType.BigInt && Convert.ToInt64(Valor) == long.MinValue)
                {
                    xParametro.Valor = DBNull.Value;
                }
                else
                {
                    // A value that matches no sentinel, or whose type has none listed, such as
                    // Bit, is kept as given.
                    xParametro.Valor = RuntimeHelpers.GetObjectValue(Valor);
                }
            }
            else
            {
                xParametro.Valor = RuntimeHelpers.GetObjectValue(Valor);
            }

            myParametros.Add(xParametro);
        }

        /// <summary>
        /// Adds a parameter whose value is always DBNull.Value; Tamanho stays 0.
        /// </summary>
        public void Adicionar_Parametro(string Nome, SqlDbType Tipo_Dados)
        {
            var xParametro = new Stored_Procedure_Parametro();
            xParametro.Nome_Parametro = Nome;
            xParametro.Tipo_Dados = Tipo_Dados;
            xParametro.Valor = DBNull.Value;
            myParametros.Add(xParametro);
        }

        /// <summary>
        /// Replaces any earlier return parameter. Its Valor is left null.
        /// </summary>
        public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados, int iTamanho)
        {
            myParametro_Retorno = new Stored_Procedure_Parametro();
            myParametro_Retorno.Nome_Parametro = Nome;
            myParametro_Retorno.Tipo_Dados = Tipo_Dados;
            myParametro_Retorno.Tamanho = iTamanho;
        }

        public void Adicionar_Parametro_Retorno(string Nome, SqlDbType Tipo_Dados)
        {
            myParametro_Retorno = new Stored_Procedure_Parametro();
            myParametro_Retorno.Nome_Parametro = Nome;
            myParametro_Retorno.Tipo_Dados = Tipo_Dados;
            myParametro_Retorno.Tamanho = 0;
        }

    }
}
