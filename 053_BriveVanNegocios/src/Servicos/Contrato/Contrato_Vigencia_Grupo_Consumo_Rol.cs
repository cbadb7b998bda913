/*
 * Wraps one product of a consumption group as grid columns read from a data row. It keeps a record
 * object with the same ID on this object's connection.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo_Rol : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private clsContrato_Vigencia_Grupo_Consumivel_Rol myGrupo_Consumivel_Rol;
        public clsContrato_Vigencia_Grupo_Consumivel_Rol Grupo_Consumivel_Rol
        {
            get { return myGrupo_Consumivel_Rol; }
            private set
            {
                myGrupo_Consumivel_Rol = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Set only by Carregar, from the same cvgcr_id given to the record object.
        /// </summary>
        public int GridCol_ID { get; private set; }

        public string GridCol_Prod_Pkey { get; set; }

        public string GridCol_Codigo { get; set; }

        public string GridCol_Descricao { get; set; }

        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao) : base(objSessao)
        {
            
        }

        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            
        }

        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            
        }

        /// <summary>
        /// Expects cvgcr_id, cvgcr_prod_fkey, prod_bar__code and prod_desc in the row. Fields are
        /// set directly, so no PropertyChanged is raised.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myGrupo_Consumivel_Rol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel_Rol.ID = Convert.ToInt32(dr["cvgcr_id"]);

            GridCol_ID = Convert.ToInt32(dr["cvgcr_id"]);
            GridCol_Prod_Pkey = dr["cvgcr_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
        }

    }
}
