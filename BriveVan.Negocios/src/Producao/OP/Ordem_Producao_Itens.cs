/*
 * Loads the item rows of one production order through a stored procedure and exposes them as a
 * bindable list. Carregar sets or reuses the order and fills in its Pkey from the database when it
 * is blank. It then runs the procedure with that Pkey as a GUID, builds one Ordem_Producao_Item
 * per returned row and raises PropertyChanged for Itens. ReCarregar repeats this for the order
 * already held, and errors come back as the Exception result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP {
    public class Ordem_Producao_Itens : ClasseBaseConexao, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Backing list for Itens. Carregar replaces it with a new list on each load and assigns it
        /// directly, bypassing the setter, so it raises the change notification itself.
        /// </summary>
        private List<Ordem_Producao_Item> myItens;


        public clsOrdem_Producao Ordem_Producao { get; set; }

        

        public List<Ordem_Producao_Item> Itens { get 
            { 
                return myItens;
            } 
            private set 
            {
                myItens = value;

                NotifyPropertyChanged("Itens");
            } 
        }

        /// <summary>
        /// Counts the items whose GridCol_Produto_Ativo is false; for example, 5 items with 2
        /// inactive gives 2. The value is recomputed on every read, and no notification is raised
        /// for it.
        /// </summary>
        public int Quantidade_Itens_Inativos { get
            {
                return myItens.Count(mp => mp.GridCol_Produto_Ativo == false);
            }
        }



        public Ordem_Producao_Itens(clsSessao objSessao) : base(objSessao) { }

        public Ordem_Producao_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Ordem_Producao_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }



        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                if (objOrdem_Producao != null)
                {
                    Ordem_Producao = objOrdem_Producao;

                    // A blank Pkey is filled by loading just that attribute on this object's
                    // connection, because the procedure below is keyed by that GUID.
                    if (Ordem_Producao.Pkey.IsNullOrWhiteSpace())
                    {
                        Ordem_Producao.Conexao = myConexao;

                        Ordem_Producao.Carregar_Atributo(Ordem_Producao, new string[] { "Pkey" });
                    }
                }

                
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Itens_Carregar");
                // Guid.Parse throws when Pkey is not a GUID, and the catch turns that into the
                // returned Exception.
                objSP.Adicionar_Parametro("@pror_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Ordem_Producao.Pkey), false);

                myConexao.Carregar_Stored_Procedure(objSP);


                myItens = new List<Ordem_Producao_Item>();

                foreach(System.Data.DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Ordem_Producao_Item objItem = new Ordem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    objItem.Carregar(row);

                    myItens.Add(objItem);
                }


                NotifyPropertyChanged("Itens");


                return null;

            } catch (Exception ex)
            {
                return ex;
            }
        }


        /// <summary>
        /// Passing null skips the order assignment in Carregar, so the order kept from the previous
        /// call is reloaded.
        /// </summary>
        public Exception ReCarregar()
        {
            return Carregar(null);
        }
    }
}
