/*
 * Represents one excedente SKU row of a consumption group. Carregar copies the row's ID, product
 * key, barcode, description and multiple quantity into grid properties, and keeps a persistent
 * object holding only that ID. Atualizar_Qtde_Multipla uses that object to write a new multiple
 * quantity on a connection it opens and closes itself, returning any failure instead of throwing.
 * Carregar must run before the update. The update does not change GridCol_Qtde_Multipla, so the
 * caller has to refresh that value or reload the group.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo_Excedente : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by Carregar and holding only the record ID. Atualizar_Qtde_Multipla writes through
        /// it.
        /// </summary>
        private clsContrato_Vigencia_Grupo_Consumivel_Excedente myGrupo_Consumivel_Excedente;
        #region Interfaces
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion
        #region Propriedades
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente Grupo_Consumivel_Excedente
        {
            get { return myGrupo_Consumivel_Excedente; }
            private set
            {
                myGrupo_Consumivel_Excedente = value;
                NotifyPropertyChanged("Grupo_Consumivel_Excedente");
            }
        }
        #region Grid Columns
        public int GridCol_ID { get; private set; }
        public string GridCol_Prod_Pkey { get; set; }
        public string GridCol_Codigo { get; set; }
        public string GridCol_Descricao { get; set; }
        /// <summary>
        /// Stays at decimal.MinValue until Carregar overwrites it with the stored quantity.
        /// </summary>
        public decimal GridCol_Qtde_Multipla { get; set; } = decimal.MinValue;
        #endregion
        #endregion
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao) : base(objSessao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        public void Carregar(DataRow dr)
        {
            // Only the ID is set and no load is done, so this object carries the key for the
            // update and nothing else.
            myGrupo_Consumivel_Excedente = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel_Excedente.ID = Convert.ToInt32(dr["cvgce_id"]);

            this.GridCol_ID = Convert.ToInt32(dr["cvgce_id"]);
            // The product key comes from the foreign-key column; _Copiar_Conteudo uses it to point
            // the copied SKU at the same product.
            this.GridCol_Prod_Pkey = dr["cvgce_prod_fkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            this.GridCol_Qtde_Multipla = Convert.ToDecimal(dr["cvgce_qtde_multipla"]);
        }
        public Exception Atualizar_Qtde_Multipla(decimal dQtde_Multipla)
        {
            //Abre uma conexão própria - a compartilhada da sessão pode estar usada por outra operação
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myGrupo_Consumivel_Excedente.Conexao = objConexao;
                // The attribute name string has to match the property name on the persistent
                // object. The result of Atualizar_Atributo is returned as is.
                return myGrupo_Consumivel_Excedente.Atualizar_Atributo(myGrupo_Consumivel_Excedente, "Quantidade_Multipla", dQtde_Multipla, SQLEdit.eSQLEdit_DataType.sql_Decimal);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the connection only if it actually opened, so a failure while
                // constructing it does not cause a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Detaches the connection even on failure, so the wrapped object does not keep a
                // reference to the closed connection.
                myGrupo_Consumivel_Excedente.Conexao = null;
            }
        }
    }
}
