using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Negocios.Gerador_Produto
{
    /// <summary>
    /// Monta a consulta do registro do gerador: o que o produto preencheu de cada
    /// atributo
    /// </summary>
    public static class Gerador_Registro_Consulta
    {
        /// <summary>Veio do valor gravado do produto</summary>
        public const string cntOrigem_Gravado = "Gravado";
        /// <summary>Veio da TAG mas sem gravado</summary>
        public const string cntOrigem_TAG = "TAG";
        /// <summary>Mais de uma opção do atributo tem a mesma parte da TAG</summary>
        public const string cntOrigem_Ambiguo = "Ambíguo";
        /// <summary>Nenhuma das duas respostas</summary>
        public const string cntOrigem_Sem_Valor = "Sem valor";

        private const int cntTipo_Numerico = 1;
        private const int cntTipo_Texto = 3;

        /// <summary>
        /// Sim quando o produto já tem registro do gerador
        /// </summary>
        public static bool Produto_Veio_Do_Gerador(string sProd_Pkey, CALTARIX.ConexaoSqlClient objConexao=null)
        {
            // A blank key returns false without opening a connection or querying.
            if(String.IsNullOrWhiteSpace(sProd_Pkey))
                return(false);

            // Marks whether this method opened the connection, so the finally block closes only
            // that one and leaves a connection passed in by the caller open.
            bool bSemConexao=false;
            try
            {
                if(objConexao==null)
                {
                    objConexao=new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bSemConexao=true;
                }

                // EXISTS yields 1 or 0. A registration counts only when its gerad_id joins to a
                // row in Gerador_Produto.
                string sSQL="SELECT CASE WHEN EXISTS (SELECT 1 FROM Gerador_Produto_Registro INNER JOIN Gerador_Produto ON gpreg_gerad_id = gerad_id WHERE gpreg_prod_fkey = '"+sProd_Pkey.Trim().Replace("'","''")+"') THEN 1 ELSE 0 END";
                return(Convert.ToInt32(objConexao.Pegar_Campo(sSQL))==1);
            }
            finally
            {
                if((objConexao!=null)&&(objConexao.Estado_Conexao==ConnectionState.Open))
                {
                    if(bSemConexao)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Monta os atributos do produto: o valor gravado vale primeiro, e sem ele o
        /// atributo não-comercial pode vir da parte dele na TAG
        /// </summary>
        /// <param name="dtAtributos">Atributos (gratr_id, gratr_nome, gratr_tipo_valor, gratr_comercial, gratr_precisao_decimais, gravado, gpivl_valor_numerico, gpivl_descricao, valor_opcao)</param>
        /// <param name="dtOpcoes">Opções de todos esses atributos (gratv_gratr_id, gratv_tag, valor_opcao)</param>
        /// <param name="sTAG">gpreg_tag da configuração que gerou o produto, com as partes separadas por ponto</param>
        /// <returns>
        /// Grid pronto pra setar: GridCol_Sequencia, GridCol_Atributo,
        /// GridCol_Valor e GridCol_Origem (Gravado / TAG / Ambíguo / Sem valor)
        /// </returns>
        public static DataTable Montar_Atributos(DataTable dtAtributos, DataTable dtOpcoes, string sTAG)
        {
            DataTable dt=new DataTable();
            dt.Columns.Add("GridCol_Sequencia",typeof(int));
            dt.Columns.Add("GridCol_Atributo",typeof(string));
            dt.Columns.Add("GridCol_Valor",typeof(string));
            dt.Columns.Add("GridCol_Origem",typeof(string));

            if(dtAtributos==null)
                return dt;

            // The TAG is split on dots and part 0 belongs to no attribute. With a three-part TAG,
            // the first two non-commercial attributes get parts 1 and 2.
            string[] aParte=(sTAG??string.Empty).Trim().Split('.');
            int iParte=1; //a primeira parte da TAG não é de atributo
            List<int> listGratrID_Ok=new List<int>();
            int iSequencia=0;

            foreach(DataRow dr in dtAtributos.Rows)
            {
                int iGratrID=Convert.ToInt32(dr["gratr_id"]);
                // A repeated gratr_id is skipped. Only its first row produces a grid line, and the
                // repeat uses no TAG part.
                if(listGratrID_Ok.Contains(iGratrID))
                    continue;
                listGratrID_Ok.Add(iGratrID);

                int iTipoValor=(dr["gratr_tipo_valor"]==DBNull.Value)?-1:Convert.ToInt32(dr["gratr_tipo_valor"]);
                bool bComercial=(dr["gratr_comercial"]!=DBNull.Value)&&Convert.ToBoolean(dr["gratr_comercial"]);
                bool bGravado=(dr["gravado"]!=DBNull.Value)&&Convert.ToBoolean(dr["gravado"]);
                int iPrecisao=(dr["gratr_precisao_decimais"]==DBNull.Value)?0:Math.Max(0,Convert.ToInt32(dr["gratr_precisao_decimais"]));

                //comercial não tem parte na TAG, então o que vier na parte dele pertence ao próximo atributo não-comercial
                string sParte=null;
                // Only non-commercial attributes use a TAG part. The index advances even past the
                // end of the TAG, so the attributes left over get a null part.
                if(bComercial==false)
                {
                    if(iParte<aParte.Length)
                        sParte=aParte[iParte].Trim();
                    iParte++;
                }

                string sValor=string.Empty;
                string sOrigem=cntOrigem_Sem_Valor;

                // A saved value always wins over the TAG, even when the TAG has a part for this
                // attribute.
                if(bGravado)
                {
                    sOrigem=cntOrigem_Gravado;
                    if(iTipoValor==cntTipo_Numerico&&dr["gpivl_valor_numerico"]!=DBNull.Value)
                    {
                        decimal dValor=Convert.ToDecimal(dr["gpivl_valor_numerico"]);
                        // The number is formatted with group separators and iPrecisao decimals in
                        // the current culture.
                        sValor=dValor.ToString("N"+iPrecisao);
                    }
                    else if((iTipoValor!=cntTipo_Texto)&&(Texto(dr["valor_opcao"])!=string.Empty))
                    {
                        sValor=Texto(dr["valor_opcao"]);
                    }
                    else
                    {
                        sValor=Texto(dr["gpivl_descricao"]); //texto cru
                    }
                }
                else if((bComercial==false)&&(string.IsNullOrEmpty(sParte)==false)&&sParte.All(char.IsDigit))
                {
                    sOrigem=cntOrigem_TAG;
                    if(iTipoValor==cntTipo_Numerico)
                    {
                        // NumberStyles.None accepts digits only: no sign, no decimal point, no
                        // thousands separator.
                        if(decimal.TryParse(sParte,NumberStyles.None,CultureInfo.InvariantCulture,out decimal dValor)==true)
                        {
                            // The TAG holds the number without a decimal point. With precision 2,
                            // part "1250" becomes 12.50.
                            for(int i=0;i<iPrecisao;i++)
                            {
                                dValor/=10m;
                            }

                            sValor=dValor.ToString("N"+iPrecisao);
                        }
                        else
                            sOrigem=cntOrigem_Sem_Valor;
                    }
                    else
                    {
                        List<string> listValor=new List<string>();
                        if(dtOpcoes!=null)
                        {
                            foreach(DataRow drOpcao in dtOpcoes.Rows)
                            {
                                // Parts are compared after stripping leading zeros, so "007"
                                // matches option tag "7".
                                if((Convert.ToInt32(drOpcao["gratv_gratr_id"])==iGratrID)
                                   &&(Normalizar_Parte_TAG(Texto(drOpcao["gratv_tag"]))==Normalizar_Parte_TAG(sParte)))
                                {
                                    listValor.Add(Texto(drOpcao["valor_opcao"]));
                                }
                            }
                        }

                        // No matching option keeps the origin as TAG and puts an explanatory
                        // message in the value.
                        if(listValor.Count==0)
                            sValor="Opção "+sParte+" não está mais no cadastro do atributo";
                        else if(listValor.Count==1)
                            sValor=listValor[0];
                        else
                        {
                            // Several options with the same part are all shown, joined by " ou ",
                            // and marked Ambíguo.
                            sValor=String.Join(" ou ",listValor);
                            sOrigem=cntOrigem_Ambiguo;
                        }
                    }
                }

                // The sequence counts only emitted rows, so skipped duplicates leave no gaps.
                iSequencia++;
                dt.Rows.Add(iSequencia,Texto(dr["gratr_nome"]),sValor,sOrigem);
            }

            return(dt);
        }

        private static string Texto(object valor)
        {
            if((valor==null)||(valor==DBNull.Value))
                return(string.Empty);
            return(Convert.ToString(valor).Trim());
        }

        /// <summary>Compara a parte da TAG sem zeros à esquerda</summary>
        private static string Normalizar_Parte_TAG(string sParte)
        {
            // Leading zeros are removed. An empty or all-zero part becomes "0", so "000" and "0"
            // match.
            string sNormalizada=(sParte??string.Empty).Trim().TrimStart('0');
            return(sNormalizada==string.Empty?"0":sNormalizada);
        }
    }
}
