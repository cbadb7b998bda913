/*
 * Loads the movements of one payable title as a list for binding. Carregar keeps a title in
 * Titulo_Pagar and fetches its Pkey when that is blank. It then runs the movements stored
 * procedure, turns each result row into a Titulo_Pagar_Movimento, and raises PropertyChanged for
 * Itens once the list is complete. Errors are returned rather than thrown, and the connection is
 * closed in finally when it is open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using CALTARIX.Extensions;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Movimentos : ClasseBaseNegocios, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsTitulo_Pagar Titulo_Pagar { get; set; }

        /// <summary>
        /// Carregar replaces this list with a new instance instead of clearing it. A list reference
        /// taken before a reload still holds the old rows, so bound views depend on the Itens
        /// notification.
        /// </summary>
        private List<Titulo_Pagar_Movimento> myMovimentos = new List<Titulo_Pagar_Movimento>();

        public List<Titulo_Pagar_Movimento> Itens
        {
            get { return this.myMovimentos; }
            private set
            {
                this.myMovimentos = value;
                this.NotifyPropertyChanged();
            }
        }

        public Titulo_Pagar_Movimentos(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {

        }

        public Exception Carregar(clsTitulo_Pagar objTitulo_Pagar)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                this.myMovimentos = new List<Titulo_Pagar_Movimento>();

                if (this.Titulo_Pagar == null)
                {
                    this.Titulo_Pagar = objTitulo_Pagar;
                }

                // A title without Pkey gets the new connection and loads only its Pkey attribute
                // before the movements are queried.
                if (Titulo_Pagar.Pkey.IsNullOrWhiteSpace())
                {
                    Titulo_Pagar.Conexao = objConexao;
                    Titulo_Pagar.Carregar_Atributo(Titulo_Pagar, new string[] { "Pkey" });
                }
                
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Titulo_Pagar_Movimentos_Carregar");

                objStored.Adicionar_Parametro("@topa_id", SqlDbType.Int, objTitulo_Pagar.ID, false);

                objConexao.Carregar_Stored_Procedure(objStored);

                // Rows of the first result table become movements in result order. A row missing a
                // column that Carregar(DataRow) converts makes the whole load return that
                // exception.
                foreach(DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    Titulo_Pagar_Movimento oMOv = new Titulo_Pagar_Movimento();

                    oMOv.Carregar(dr);

                    myMovimentos.Add(oMOv);
                }

                // The field was written directly, bypassing the Itens setter, so the notification
                // is raised here by name after all rows are added.
                this.NotifyPropertyChanged(nameof(Itens));

                return null;

            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

    }
}
