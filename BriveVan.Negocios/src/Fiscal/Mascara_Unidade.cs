using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Fiscal
{
    /// <summary>
    /// A máscara de unidade: a mercadoria está numa unidade e a nota sai na outra,
    /// usada como unidade tributável (por exemplo 1 UN = 750 KG).
    /// </summary>
    public static class Mascara_Unidade
    {
        /// <summary>
        /// A proporção antes de gravar na máscara.
        /// Um lado da proporção tem de ser 1.
        /// </summary>
        public static Exception Conferir(string sOrigem,decimal dQtde_Origem,string sDestino,decimal dQtde_Destino)
        {
            // Null and whitespace become empty, so the checks below treat them as a missing unit.
            sOrigem=(sOrigem??string.Empty).Trim();
            sDestino=(sDestino??string.Empty).Trim();

            if(sOrigem==string.Empty)
                return(new MensagemInformativa_Exception("O item está sem unidade de medida. Informe a unidade do item antes de aplicar a máscara."));
            if(sDestino==string.Empty)
                return(new MensagemInformativa_Exception("Escolha a unidade de destino da máscara."));
            // The comparison ignores case, so "kg" and "KG" count as the same unit.
            if(string.Equals(sOrigem,sDestino,StringComparison.OrdinalIgnoreCase)==true)
                return(new MensagemInformativa_Exception("A unidade de destino é a mesma do item ("+sOrigem+"). Escolha outra unidade, ou desmarque a máscara."));
            if((dQtde_Origem<=decimal.Zero)||(dQtde_Destino<=decimal.Zero))
                return(new MensagemInformativa_Exception("As duas quantidades da proporção têm de ser maiores que zero."));
            // One side must be exactly 1. 1 UN = 750 KG passes, but 2 UN = 1500 KG is rejected
            // despite the same ratio.
            if((dQtde_Origem!=decimal.One)&&(dQtde_Destino!=decimal.One))
                return(new MensagemInformativa_Exception("Um dos lados da proporção tem de ser 1, por exemplo 1 "+sOrigem+" = 12 "+sDestino+" ou 12 "+sOrigem+" = 1 "+sDestino+". "+string.Format("A proporção informada é {0:N4} {1} = {2:N4} {3}.",dQtde_Origem,sOrigem,dQtde_Destino,sDestino)));

            // null means the proportion is valid. Problems are returned as exceptions, never
            // thrown.
            return(null);
        }

        /// <summary>
        /// Acha a máscara pela unidade e quantidade de origem e destino e cria a máscara
        /// nova quando ela não existe.
        /// </summary>
        public static Exception Obter_Ou_Criar(string sOrigem,decimal dQtde_Origem,string sDestino,decimal dQtde_Destino,CALTARIX.ConexaoSqlClient objConexao,out string sPumc_Pkey)
        {
            // The key stays empty on every failure path.
            sPumc_Pkey=string.Empty;
            Exception exConferir=Conferir(sOrigem,dQtde_Origem,sDestino,dQtde_Destino);
            if(exConferir!=null)
                return(exConferir);

            Stored_Procedure objSP=new Stored_Procedure("sp_Negocios_Mascara_Unidade_Obter_Ou_Criar");
            objSP.Adicionar_Parametro("@pumc_orig_unme_fkey",SqlDbType.VarChar,sOrigem.Trim(),false);
            // Quantities are rounded to 4 decimals, half away from zero, so 0.00005 goes as
            // 0.0001.
            objSP.Adicionar_Parametro("@pumc_orig_qtde",SqlDbType.Decimal,Math.Round(dQtde_Origem,4,MidpointRounding.AwayFromZero),false);
            objSP.Adicionar_Parametro("@pumc_dest_unme_fkey",SqlDbType.VarChar,sDestino.Trim(),false);
            objSP.Adicionar_Parametro("@pumc_dest_qtde",SqlDbType.Decimal,Math.Round(dQtde_Destino,4,MidpointRounding.AwayFromZero),false);
            objConexao.Carregar_Stored_Procedure(objSP,ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            DataRow dr=objSP.Retorno_DataSet.Tables[0].Rows[0];
            // A non-empty Problema from the procedure becomes the returned message, and the key
            // stays empty.
            string sProblema=dr["Problema"].ToString().Trim();
            if(sProblema!=string.Empty)
                return(new MensagemInformativa_Exception(sProblema));

            sPumc_Pkey=dr["pumc_pkey"].ToString().Trim();
            return(null);
        }

        /// <summary>
        /// O tributável pela proporção da máscara: a quantidade na unidade destino
        /// e o valor unitário que mantém o total do item.
        /// </summary>
        public static void Calcular_Tributavel(decimal dQtde_Origem,decimal dQtde_Destino,decimal dQuantidade,decimal dTotal,out decimal dqTrib,out decimal dvUnTrib)
        {
            dqTrib=default(decimal);
            dvUnTrib=default(decimal);
            // A zero or negative proportion leaves both outputs at zero.
            if((dQtde_Origem<=decimal.Zero)||(dQtde_Destino<=decimal.Zero))
                return;
            // Dividing before multiplying gives, for mask 1 UN = 750 KG and 2 UN, qTrib = 2 / 1 ×
            // 750 = 1500 KG.
            dqTrib=dQuantidade/dQtde_Origem*dQtde_Destino;
            // A zero or negative taxable quantity leaves the unit value at zero instead of
            // dividing by it.
            if(dqTrib>decimal.Zero)
                dvUnTrib=Math.Round(dTotal/dqTrib,10,MidpointRounding.AwayFromZero);
        }
    }
}
