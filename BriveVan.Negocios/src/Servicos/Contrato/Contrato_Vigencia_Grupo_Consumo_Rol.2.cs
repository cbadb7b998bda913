/*
 * Turns one row from the rol load into grid values plus a rol record handle. The handle is given
 * only its ID. Carregar copies the product key, code, description, contracted quantity and values,
 * and the two mask strings. When a vigência is renewed, _Copiar_Conteudo reads these grid values
 * back to insert matching rol rows.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Data;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia_Grupo_Consumo_Rol : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //-----------------------------------------------------------------------------------------
        private clsContrato_Vigencia_Grupo_Consumivel_Rol myGrupo_Consumivel_Rol;
        /// <summary>
        /// Set by Carregar with only its ID filled in, and shares this instance's connection.
        /// </summary>
        public clsContrato_Vigencia_Grupo_Consumivel_Rol Grupo_Consumivel_Rol
        {
            get { return myGrupo_Consumivel_Rol; }
            private set
            {
                myGrupo_Consumivel_Rol = value;
                NotifyPropertyChanged();
            }
        }

        //-----------------------------------------------------------------------------------------
        // Grid Columns
        //-----------------------------------------------------------------------------------------
        public int GridCol_ID { get; private set; }
        /// <summary>
        /// Read from cvgcr_prod_fkey. _Copiar_Conteudo puts this value into a new product
        /// reference, so it must stay the product key, not the display code.
        /// </summary>
        public string GridCol_Prod_Pkey { get; set; }
        public string GridCol_Codigo { get; set; }
        public string GridCol_Descricao { get; set; }
        public decimal GridCol_Qtde_Contratada { get; set; }
        public decimal GridCol_Valor_Contratado { get; set; }
        public decimal GridCol_Valor_Unitario { get; set; }
        public string GridCol_Mascara_Codigo { get; set; }
        public string GridCol_Mascara_Descricao { get; set; }

        //-----------------------------------------------------------------------------------------
        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao, string sString_Conexao)
           : base(objSessao, sString_Conexao)
        {
        }
        public Contrato_Vigencia_Grupo_Consumo_Rol(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        //-----------------------------------------------------------------------------------------
        public void Carregar(DataRow dr)
        {
            // Uses the global current session, not mySessao, as the group class does.
            myGrupo_Consumivel_Rol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myGrupo_Consumivel_Rol.ID = Convert.ToInt32(dr["cvgcr_id"]);

            this.GridCol_ID = Convert.ToInt32(dr["cvgcr_id"]);
            this.GridCol_Prod_Pkey = dr["cvgcr_prod_fkey"].ToString();
            // The code comes from prod_bar__code, so the row has to carry the product columns
            // joined in by the load procedure.
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            // The three decimal columns must be non-null, because Convert.ToDecimal throws on
            // DBNull. The string columns turn DBNull into an empty string.
            this.GridCol_Qtde_Contratada = Convert.ToDecimal(dr["cvgcr_qtde_contratada"]);
            this.GridCol_Valor_Contratado = Convert.ToDecimal(dr["cvgcr_valor_contratado"]);
            this.GridCol_Valor_Unitario = Convert.ToDecimal(dr["cvgcr_valor_unitario"]);
            this.GridCol_Mascara_Codigo = dr["cvgcr_mascara_codigo"].ToString();
            this.GridCol_Mascara_Descricao = dr["cvgcr_mascara_descricao"].ToString();
        }
    }
}
