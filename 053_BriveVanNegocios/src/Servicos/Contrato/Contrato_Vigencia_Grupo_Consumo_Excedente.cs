/*
 * Wraps one excess product of a consumption group as grid columns filled from a data row. Carregar
 * sets every column without touching the database. Assigning GridCol_Qtde_Multipla afterwards
 * writes the new multiple straight to the database, on a connection opened just for that write.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo_Excedente : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsContrato_Vigencia_Grupo_Consumivel_Excedente myGrupo_Consumivel_Excedente;
        public clsContrato_Vigencia_Grupo_Consumivel_Excedente Grupo_Consumivel_Excedente
        {
            get { return myGrupo_Consumivel_Excedente; }
            private set
            {
                myGrupo_Consumivel_Excedente = value;
                NotifyPropertyChanged();
            }
        }

        public int GridCol_ID { get; private set; }

        public string GridCol_Prod_Pkey { get; set; }

        public string GridCol_Codigo { get; set; }

        public string GridCol_Descricao { get; set; }

        /// <summary>
        /// Stays at double.MinValue until Carregar reads cvgce_qtde_multipla.
        /// </summary>
        private double myGridCol_Qtde_Multipla = double.MinValue;
        public double GridCol_Qtde_Multipla {
            get
            {
                return myGridCol_Qtde_Multipla;
            }
            // The record to update is identified by GridCol_ID, so this setter depends on Carregar
            // having run. The field changes only if the write does not throw.
            set
            {
                ConexaoSqlClient conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsContrato_Vigencia_Grupo_Consumivel_Excedente objRol = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(GlobalUtil.Sessao.Sessao_Atual, conexao);
                objRol.ID = this.GridCol_ID;
                objRol.Atualizar_Atributo(objRol, "Quantidade_Multipla", value, SQLEdit.eSQLEdit_DataType.trfDBVarChar);
                conexao.Fechar();

                myGridCol_Qtde_Multipla = value;
            }
        }

        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Contrato_Vigencia_Grupo_Consumo_Excedente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }

        /// <summary>
        /// Expects a row with cvgce_id, cvgce_prod_fkey, prod_bar__code, prod_desc and
        /// cvgce_qtde_multipla. The multiple goes into the backing field, which skips the setter's
        /// database write.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myGrupo_Consumivel_Excedente = new clsContrato_Vigencia_Grupo_Consumivel_Excedente(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel_Excedente.ID = Convert.ToInt32(dr["cvgce_id"]);

            GridCol_ID = Convert.ToInt32(dr["cvgce_id"]);
            GridCol_Prod_Pkey = dr["cvgce_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
            myGridCol_Qtde_Multipla = Convert.ToDouble(dr["cvgce_qtde_multipla"]);
        }

    }
}
