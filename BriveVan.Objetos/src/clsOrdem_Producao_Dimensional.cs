/*
 * Holds one dimensional inspection sample of a production schedule: its approval flags, sample
 * number, collection date, measured dimensions and release date. The linked schedule, model and
 * operator are stored as key strings and turned into objects only when first read, through the
 * shared connection if it is open or through a separate one if it is not. Each setter for a linked
 * object also rewrites its key. _Carregar_Campos replaces every key and clears the cached objects,
 * so the next read loads them again.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public partial class clsOrdem_Producao_Dimensional : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Stored as a string even though the database key is an int. Carregar and the other calls
        /// need it non-blank, and Inserir fills it from the procedure's return value.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Empty string means no schedule is linked and stops the getter from loading.
        /// </summary>
        private string myPromd_prom_fkey = string.Empty;

        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        public clsOrdem_Producao_Programacao Programacao_Ordem_Producao
        {
            get
            {
                // Loads lazily and caches; on a closed connection the schedule opens its own and
                // closes it after loading.
                if (myOrdem_Producao_Programacao == null && myPromd_prom_fkey != string.Empty)
                {
                    // An open shared connection is reused. Otherwise the schedule gets its own
                    // connection built from the same connection string, so the shared one is left
                    // as it was.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myPromd_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myPromd_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            // Assigning null clears the link and stores an empty key.
            set
            {
                myOrdem_Producao_Programacao = value;
                myPromd_prom_fkey = myOrdem_Producao_Programacao?.Pkey ?? string.Empty;
            }
        }

        /// <summary>
        /// Holds the model key as text. Empty means no model, and Modelo then returns null.
        /// </summary>
        private string myPromd_model_id = string.Empty;

        private clsModelo myModelo = null;
        public clsModelo Modelo
        {
            get
            {
                // Uses the same lazy load and connection choice as Programacao_Ordem_Producao. The
                // cached model is dropped only by the setter or by _Carregar_Campos.
                if (myModelo == null && myPromd_model_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myModelo = new clsModelo(mySessao, myConexao);
                        myModelo.ID = myPromd_model_id;
                        myModelo.Carregar();
                    }
                    else
                    {
                        myModelo = new clsModelo(mySessao, myConexao.String_Conexao);
                        myModelo.ID = myPromd_model_id;
                        myModelo.Carregar();
                        // Closes only the model's own connection, not the shared one.
                        myModelo.Conexao.Fechar();
                    }
                }

                return myModelo;
            }
            set
            {
                myModelo = value;
                // Assigning null stores an empty key, so the getter does not try to load.
                myPromd_model_id = myModelo?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Read-only here; filled only by _Carregar_Campos from the stored sample number.
        /// </summary>
        private int mySequencia_Amostra = 0;
        public int Sequencia_Amostra
        {
            get { return mySequencia_Amostra; }
        }

        /// <summary>
        /// Stays DateTime.MinValue until a load. There is no setter, and Inserir does not send this
        /// value.
        /// </summary>
        private DateTime myData_Coleta = DateTime.MinValue;
        public DateTime Data_Coleta
        {
            get { return myData_Coleta; }
        }


        /// <summary>
        /// Set by the caller and sent by Inserir, then overwritten whenever _Carregar_Campos runs.
        /// </summary>
        private bool myAprovado_Visual = false;
        public bool Aprovado_Visual
        {
            get { return myAprovado_Visual; }
            set { myAprovado_Visual = value; }
        }

        /// <summary>
        /// Besides the setter and loading, Calcular_Aprovacao_Dimensional replaces this with the
        /// result computed by the database.
        /// </summary>
        private bool myAprovado_Dimensional = false;
        public bool Aprovado_Dimensional
        {
            get { return myAprovado_Dimensional; }
            set { myAprovado_Dimensional = value; }
        }

        /// <summary>
        /// Operator key, kept in step by the Operador setter and filled by _Carregar_Campos. An
        /// empty key means Operador returns null.
        /// </summary>
        private string myPromd_coleta_tcpr_fkey = string.Empty;
        private clsOperadores myOperador = null;
        public clsOperadores Operador
        {
            get
            {
                // Loads and caches the operator the same way the schedule and model are loaded,
                // including the choice between the shared connection and a separate one.
                if (myOperador == null && myPromd_coleta_tcpr_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOperador = new clsOperadores(mySessao, myConexao);
                        myOperador.ID = myPromd_coleta_tcpr_fkey;
                        myOperador.Carregar();
                    }
                    else
                    {
                        myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
                        myOperador.ID = myPromd_coleta_tcpr_fkey;
                        myOperador.Carregar();
                        myOperador.Conexao.Fechar();
                    }
                }

                return myOperador;
            }
            set
            {
                myOperador = value;
                // Same null behaviour as Modelo: a null operator leaves an empty key.
                myPromd_coleta_tcpr_fkey = myOperador?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Starts as an empty list, so readers see no null before a load. The public setter still
        /// lets a caller assign null or a list of its own.
        /// </summary>
        public List<clsOrdem_Producao_Dimensional_Cotas> Cotas { get; set; } = new List<clsOrdem_Producao_Dimensional_Cotas>();
        /// <summary>
        /// DateTime.MinValue means the rejection has not been released; _Carregar_Campos maps a
        /// database NULL to it.
        /// </summary>
        public DateTime Data_Liberacao_Reprova { get; set; } = DateTime.MinValue;

        #endregion

        #region "Construtores/Destrutores"

        /// <summary>
        /// Each constructor passes the session, plus either a connection string or an existing
        /// connection, to the base class. Nothing else is set here.
        /// </summary>
        public clsOrdem_Producao_Dimensional(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Dimensional(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Dimensional(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
    }

}
