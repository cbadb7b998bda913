/*
 * Keeps an in-memory list of payment installments for a quote. The list is loaded through a stored
 * procedure, changed by adding and removing items, and written back by deleting the stored rows
 * and reinserting each item in list order. Salvar needs Orcamento set, which Carregar does, and
 * both use the connection held by the base class. Database methods return the caught exception, or
 * null on success, instead of throwing. Each change raises PropertyChanged for Duplicatas so bound
 * views refresh.
 */
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the Duplicatas setter raises
        /// "Duplicatas" without passing it.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<Orcamento_Duplicata> myDuplicatas = new List<Orcamento_Duplicata>();

        public clsOrcamento Orcamento { get; set; }
        public List<Orcamento_Duplicata> Duplicatas {
            get => myDuplicatas;
            private set
            {
                myDuplicatas = value;
                NotifyPropertyChanged();
            }
        }

        #region "CONSTRUTORES"
        public Orcamento_Duplicatas(clsSessao objSessao) : base(objSessao)
        {

        }

        public Orcamento_Duplicatas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Orcamento_Duplicatas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "MÉTODOS PÚBLICOS (CARREGAR, ADICIONAR, SALVAR)"
        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                // Resetting the list first keeps repeated loads from accumulating rows; if loading
                // fails partway, the list keeps the rows added before the failure.
                myDuplicatas = new List<Orcamento_Duplicata>();
                Orcamento = objOrcamento;

                // With no Pkey, only the ID is known, so a new clsOrcamento with that ID loads
                // just its Pkey attribute, which the procedure needs as its parameter.
                if (Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    clsOrcamento var_OrcamentoDaLoja = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao) { ID = Orcamento.ID };
                    var_OrcamentoDaLoja.Carregar_Atributo(var_OrcamentoDaLoja, "Pkey");

                    Orcamento.Pkey = var_OrcamentoDaLoja.Pkey;
                }

                Stored_Procedure var_SP = new Stored_Procedure("sp_Negocios_Orcamento_Duplicatas_Carregar");
                // Guid.Parse throws if Pkey is still not a valid GUID, and the catch below returns
                // that exception.
                var_SP.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(objOrcamento.Pkey));
                myConexao.Carregar_Stored_Procedure(var_SP);

                foreach (DataRow dr in var_SP.Retorno_DataSet.Tables[0].Rows)
                {
                    Orcamento_Duplicata item = new Orcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myDuplicatas.Add(item);
                }

                // The field is changed directly rather than through the setter, so the
                // notification is raised once here after all rows are added.
                NotifyPropertyChanged(nameof(Duplicatas));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public void Adicionar(clsOrcamento_Duplicata objDuplicata)
        {
            Orcamento_Duplicata item = new Orcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
            item.Carregar(objDuplicata);
            myDuplicatas.Add(item);

            NotifyPropertyChanged(nameof(Duplicatas));
        }

        public void Remover(Orcamento_Duplicata item)
        {
            // List.Remove matches with Equals; an item not in the list is ignored, but the
            // notification is still raised.
            myDuplicatas.Remove(item);

            NotifyPropertyChanged(nameof(Duplicatas));
        }

        public Exception Salvar()
        {
            try
            {
                // Deleting every stored installment of the quote before inserting means removed
                // items disappear and remaining ones are rewritten.
                clsOrcamento_Duplicata.Excluir_Por_Orcamento(myConexao, Orcamento.Pkey);

                // Ordem follows list position starting at 1, so three items are saved with Ordem
                // 1, 2 and 3.
                int var_Ordem = 1;
                foreach (Orcamento_Duplicata os_Duplicata in myDuplicatas)
                {
                    clsOrcamento_Duplicata objDuplicata = os_Duplicata.Item;
                    objDuplicata.Conexao = myConexao;
                    objDuplicata.Orcamento = Orcamento;
                    objDuplicata.Ordem = var_Ordem;
                    objDuplicata.Inserir();

                    var_Ordem++;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion
    }
}
