using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml.Linq;
using System.Globalization;
using CALTARIX;

namespace BriveVan.Negocios.Gerador_Produto
{
    /// <summary>
    /// Escolhe a rota do produto na hora de gerar: as respostas do painel casam com a
    /// regra de rota, e a matriz dela é vinculada ao produto.
    /// </summary>
    public static class Gerador_Rota
    {
        /// <summary>
        /// A situação da rota do produto em relação à matriz
        /// </summary>
        public enum eSituacao
        {
            /// <summary>Situação não informada</summary>
            Desconhecida=-1,

            /// <summary>A rota ainda não existe no produto: a geração vai criar daqui da matriz</summary>
            Sera_Criada=0,

            /// <summary>A rota no produto está em dia com a matriz</summary>
            Em_Dia=1,

            /// <summary>A matriz mudou desde a última geração</summary>
            Desatualizada=2,

            /// <summary>O produto teve a rota ajustada à mão depois da geração</summary>
            Ajustada=3,

            /// <summary>O produto foi ajustado à mão e a matriz mudou</summary>
            Ajustada_Matriz_Mudou=4,

            /// <summary>O produto já tem rota cadastrada fora do gerador</summary>
            Rota_Fora_Do_Gerador=5,

            /// <summary>Nenhuma regra se aplica e o gerador não tem rota padrão</summary>
            Sem_Rota=6,

            /// <summary>Nenhuma regra se aplica e o produto mantém a rota atual</summary>
            Sem_Regra_Mantida=7,
        }

        /// <summary>
        /// O que o consultor decidiu sobre a rota: reaplicar a matriz, manter a rota
        /// atual, ou ficar com as duas no produto
        /// </summary>
        public enum eDecisao
        {
            /// <summary>Sem passo de decisão</summary>
            Nenhuma=0,

            /// <summary>As etapas da rota atual são trocadas pelas da matriz</summary>
            Reaplicar_Matriz=1,

            /// <summary>A rota atual do produto continua como é</summary>
            Manter_Atual=2,

            /// <summary>A matriz nova é criada como outra rota do produto, a atual continua vinculada</summary>
            Manter_As_Duas=3,
        }

        /// <summary>Resultado de uma vinculação: a situação e o que foi feito</summary>
        public class clsAlreraizacao
        {
            /// <summary>
            /// int.MinValue in Rotaf_ID means the procedure returned no route. Acao stays "NENHUMA"
            /// unless the procedure returns one.
            /// </summary>
            public Gerador_Rota.eSituacao Situacao { get; set; } = Gerador_Rota.eSituacao.Desconhecida;
            public int Rotaf_ID { get; set; } = int.MinValue;
            public string Etapas_Antigas { get; set; } = string.Empty;
            public string Acao { get; set; } = "NENHUMA";
        }

        /// <summary>
        /// A regra casada e a matriz dela, na hora de gerar (sp_Negocios_Gerador_Rota_Escolher).
        /// Matriz_ID e Etapas valem se ela é Encontrada.
        /// </summary>
        public class clsRota_Escolhida
        {
            public Gerador_Rota.eSituacao Situacao { get; set; } = Gerador_Rota.eSituacao.Desconhecida;
            public int Rota_Atual_ID { get; set; } = int.MinValue;
            public string Rota_Atual_Nome { get; set; } = string.Empty;
            /// <summary>
            /// This only matters for Manter_As_Duas. Defaulting to true makes the new matrix route
            /// the default.
            /// </summary>
            public bool Nova_Padrao { get; set; } = true;   //na decisão "ficar com as duas" diz se a matriz nova entra como padrão

            public int Regra_ID { get; set; } = int.MinValue;
            public int Regra_Qtde_Atributos { get; set; } = 0;
            public string Regra_Condicoes { get; set; } = string.Empty;

            public int Matriz_ID { get; set; } = int.MinValue;
            public string Matriz_Nome { get; set; } = string.Empty;
            public DataTable Etapas { get; set; } = new DataTable();
            public Gerador_Rota.eDecisao Decisao { get; set; } = Gerador_Rota.eDecisao.Nenhuma;

            /// <summary>
            /// Encontrada depends only on Matriz_ID. A rule id without a matrix does not count as
            /// found.
            /// </summary>
            public bool Encontrada
            {
                get { return(Matriz_ID!=int.MinValue); }
            }

            //Só há o que comparar quando a regra foi achada, o produto tem rota e ela foi ajustada à mão
            public bool Comparavel
            {
                get
                {
                    return(
                           Encontrada
                         &&(Rota_Atual_ID!=int.MinValue)
                         &&(
                               (Situacao==Gerador_Rota.eSituacao.Ajustada)
                             ||(Situacao==Gerador_Rota.eSituacao.Ajustada_Matriz_Mudou)
                           )
                    );
                }
            }
        }

        /// <summary>
        /// O que a decisão do consultor fará com a rota
        /// </summary>
        public static string Decisao_Texto(Gerador_Rota.clsRota_Escolhida objRota)
        {
            switch(objRota.Decisao)
            {
                case Gerador_Rota.eDecisao.Reaplicar_Matriz:
                    return("Decisão: ao gerar, as etapas da rota serão trocadas pelas da matriz "+objRota.Matriz_Nome+".");
                case Gerador_Rota.eDecisao.Manter_Atual:
                    return("Decisão: a rota atual será mantida, e o aviso só volta se a matriz mudar de novo.");
                case Gerador_Rota.eDecisao.Manter_As_Duas:
                    // With Nova_Padrao false the current route stays the product's default.
                    // Otherwise the new route becomes the default.
                    if(objRota.Nova_Padrao==false)
                        return("Decisão: ao gerar, será criada uma rota nova pela matriz "+objRota.Matriz_Nome+". A atual continua como padrão do produto.");
                    else
                        return("Decisão: ao gerar, será criada uma rota nova pela matriz "+objRota.Matriz_Nome+", como padrão. A atual continua vinculada ao produto.");
                // Nenhuma, and any number outside the enum, give empty text.
                default:
                    return(string.Empty);
            }
        }

        /// <summary>
        /// Compara as etapas da rota do produto com as da matriz
        /// (sp_Negocios_Gerador_Rota_Comparar)
        /// </summary>
        public static DataTable Comparar(CALTARIX.ConexaoSqlClient objConexao, int rotaf_id, int matriz_rotaf_id)
        {
            CALTARIX.Stored_Procedure objSP=new CALTARIX.Stored_Procedure("sp_Negocios_Gerador_Rota_Comparar");
            objSP.Adicionar_Parametro("@rotaf_id",SqlDbType.Int,rotaf_id,false);
            objSP.Adicionar_Parametro("@matriz_rotaf_id",SqlDbType.Int,matriz_rotaf_id,false);
            objConexao.Carregar_Stored_Procedure(objSP);
            // Only the first result set is returned.
            return(objSP.Retorno_DataSet.Tables[0]);
        }

        /// <summary>
        /// A explicação da rota escolhida
        /// </summary>
        public static string Situacao_Texto(Gerador_Rota.clsRota_Escolhida objRota)
        {
            switch(objRota.Situacao)
            {
                case Gerador_Rota.eSituacao.Em_Dia:
                    return("O produto já tem a rota "+objRota.Rota_Atual_Nome+", em dia com a matriz "+objRota.Matriz_Nome+". As etapas estão abaixo.");
                case Gerador_Rota.eSituacao.Desatualizada:
                    return("O produto já tem a rota "+objRota.Rota_Atual_Nome+", mas a matriz "+objRota.Matriz_Nome+" mudou desde a última geração. Ao gerar, as etapas da rota serão trocadas pelas da matriz, mostradas abaixo.");
                case Gerador_Rota.eSituacao.Ajustada:
                    return("A rota "+objRota.Rota_Atual_Nome+" do produto foi ajustada à mão depois da última geração e será mantida como está.");
                case Gerador_Rota.eSituacao.Ajustada_Matriz_Mudou:
                    return("A rota "+objRota.Rota_Atual_Nome+" do produto foi ajustada à mão e a matriz "+objRota.Matriz_Nome+" também mudou. A rota será mantida como está. As etapas abaixo são as da matriz, para conferência.");
                case Gerador_Rota.eSituacao.Rota_Fora_Do_Gerador:
                    return("O produto já tem rota de fabricação cadastrada fora do gerador e não recebe a rota da regra.");
                case Gerador_Rota.eSituacao.Sem_Rota:
                    return("Nenhuma regra de rota serve para esta configuração e o gerador não tem rota padrão. O produto será gerado sem rota de fabricação.");
                case Gerador_Rota.eSituacao.Sem_Regra_Mantida:
                    return("Nenhuma regra de rota serve para esta configuração. O produto mantém a rota "+objRota.Rota_Atual_Nome+".");
                // This covers Desconhecida, Sera_Criada and any unlisted number. Without a matrix
                // it shows the same text as Sem_Rota.
                default:
                    if(objRota.Encontrada==false)
                        return("Nenhuma regra de rota serve para esta configuração e o gerador não tem rota padrão. O produto será gerado sem rota de fabricação.");
                    return("O produto recebe uma cópia da rota matriz "+objRota.Matriz_Nome+", com as etapas abaixo.");
            }
        }

        /// <summary>
        /// As respostas do painel na forma do parâmetro @respostas do
        /// sp_Negocios_Gerador_Rota_Escolher:
        ///     &lt;r a="{gratr_id}" n="{número}"/&gt;        atributo numérico
        ///     &lt;r a="{gratr_id}" v="{gratv_id}"/&gt;       atributo de opções (pelo id da opção escolhida)
        /// Atributo comercial não entra no xml
        /// </summary>
        public static string Montar_Respostas(List<Gerador.clsPreenchimento> listPreenchimento)
        {
            StringBuilder sbXML=new StringBuilder();

            foreach(Gerador.clsPreenchimento objPreenchimento in listPreenchimento)
            {
                // Entries without an attribute or value, and commercial attributes, are left out
                // of the XML.
                if((objPreenchimento.Atributo==null)||(objPreenchimento.Valor_Atributo==null)||objPreenchimento.Atributo.Eh_Comercial)
                    continue;

                XElement xmlResposta=new XElement("r",new XAttribute("a",objPreenchimento.Atributo.ID));

                if(objPreenchimento.Atributo.Tipo_Valor==BriveVan.Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Numerico)
                {
                    // Invariant culture keeps the decimal point as "." regardless of the thread
                    // culture, so 12.5 is written as "12.5", never "12,5".
                    xmlResposta.Add(new XAttribute("n",objPreenchimento.Valor_Atributo.Valor_Numerico.ToString(CultureInfo.InvariantCulture)));
                }
                else
                {
                    // An option attribute with no chosen option id is dropped entirely. The
                    // element already built is discarded.
                    if(string.IsNullOrWhiteSpace(objPreenchimento.Valor_Atributo.ID))
                        continue;

                    xmlResposta.Add(new XAttribute("v",objPreenchimento.Valor_Atributo.ID));
                }

                // Elements are appended side by side with no root element or whitespace.
                // XAttribute escapes the values.
                sbXML.Append(xmlResposta.ToString(SaveOptions.DisableFormatting));
            }

            // An empty list, or one where every entry was skipped, yields an empty string.
            return(sbXML.ToString());
        }

        /// <summary>
        /// A escolha da rota na hora de gerar (sp_Negocios_Gerador_Rota_Escolher):
        /// as respostas do painel casam com a regra de rota do gerador (sem regra a
        /// escolha volta vazia, Matriz_ID = int.MinValue) e a situação da rota atual do
        /// produto vem junto
        /// </summary>
        public static Gerador_Rota.clsRota_Escolhida Escolher(CALTARIX.ConexaoSqlClient objConexao,int gerad_id,List<Gerador.clsPreenchimento> listPreenchimento,string sTAG)
        {
            CALTARIX.Stored_Procedure objSP=new CALTARIX.Stored_Procedure("sp_Negocios_Gerador_Rota_Escolher");
            objSP.Adicionar_Parametro("@gerad_id",SqlDbType.Int,gerad_id,false);
            objSP.Adicionar_Parametro("@respostas",SqlDbType.Xml,Montar_Respostas(listPreenchimento),false);
            objSP.Adicionar_Parametro("@gpreg_tag",SqlDbType.VarChar,sTAG,true);
            objConexao.Carregar_Stored_Procedure(objSP);

            Gerador_Rota.clsRota_Escolhida objRota=new Gerador_Rota.clsRota_Escolhida();

            //Primeiro resultset: a regra e a matriz; o segundo traz as etapas da matriz. Vazio quando não achou nada.
            if(objSP.Retorno_DataSet.Tables[0].Rows.Count>0)
            {
                DataRow drPrimeiro=objSP.Retorno_DataSet.Tables[0].Rows[0];
                objRota.Regra_ID=Convert.ToInt32(drPrimeiro["grrot_id"]);
                objRota.Regra_Qtde_Atributos=Convert.ToInt32(drPrimeiro["regra_qtde_atributos"]);
                objRota.Regra_Condicoes=Convert.ToString(drPrimeiro["regra_condicoes"]).Trim();
                objRota.Matriz_ID=Convert.ToInt32(drPrimeiro["rotaf_id"]);
                objRota.Matriz_Nome=Convert.ToString(drPrimeiro["rotaf_nome"]).Trim();
                // Tables[1] is read only when a rule matched. Copy detaches the steps from the
                // procedure's DataSet.
                objRota.Etapas=objSP.Retorno_DataSet.Tables[1].Copy();
            }

            //Terceiro resultset: a situação da rota atual do produto
            DataRow drStatus=objSP.Retorno_DataSet.Tables[2].Rows[0];

            if(drStatus["situacao"]!=DBNull.Value)
                objRota.Situacao=(Gerador_Rota.eSituacao)Convert.ToInt32(drStatus["situacao"]);
            if(drStatus["rotaf_id_atual"]!=DBNull.Value)
            {
                // The route name is read only when a current route id exists. Otherwise both keep
                // their empty defaults.
                objRota.Rota_Atual_ID=Convert.ToInt32(drStatus["rotaf_id_atual"]);
                objRota.Rota_Atual_Nome=Convert.ToString(drStatus["rotaf_nome_atual"]).Trim();
            }
            return(objRota);
        }

        /// <summary>
        /// Vincula a rota escolhida ao registro do produto
        /// (sp_Negocios_Gerador_Rota_Vincular), conforme a decisão do consultor.
        /// Devolve a situação e o que foi feito
        /// </summary>
        public static Gerador_Rota.clsAlreraizacao Vincular(CALTARIX.ConexaoSqlClient objConexao,int gpreg_id,Gerador_Rota.clsRota_Escolhida objRota,int sessa_id,Gerador_Rota.eDecisao Decisao=Gerador_Rota.eDecisao.Nenhuma,bool bNova_Padrao=true)
        {
            CALTARIX.Stored_Procedure objSP=new CALTARIX.Stored_Procedure("sp_Negocios_Gerador_Rota_Vincular");
            objSP.Adicionar_Parametro("@gpreg_id",SqlDbType.Int,gpreg_id,false);
            // When Escolher found no rule, Regra_ID and Matriz_ID are int.MinValue.
            objSP.Adicionar_Parametro("@grrot_id",SqlDbType.Int,objRota.Regra_ID,true);
            objSP.Adicionar_Parametro("@matriz_rotaf_id",SqlDbType.Int,objRota.Matriz_ID,true);
            objSP.Adicionar_Parametro("@sessa_id",SqlDbType.Int,sessa_id,false);
            // The decision travels as its enum number, 0 through 3, which fits TinyInt.
            objSP.Adicionar_Parametro("@decisao",SqlDbType.TinyInt,(int)Decisao,false);
            objSP.Adicionar_Parametro("@nova_padrao",SqlDbType.Bit,bNova_Padrao,false);
            objConexao.Carregar_Stored_Procedure(objSP);

            // The last result set is read, so any result sets the procedure emits before it do not
            // shift the index.
            DataRow dr=objSP.Retorno_DataSet.Tables[objSP.Retorno_DataSet.Tables.Count-1].Rows[0];
            Gerador_Rota.clsAlreraizacao objSinc=new Gerador_Rota.clsAlreraizacao();
            // Each NULL column leaves the class default in place.
            if(dr["rotaf_id"]!=DBNull.Value)
                objSinc.Rotaf_ID=Convert.ToInt32(dr["rotaf_id"]);
            if(dr["situacao"]!=DBNull.Value)
                objSinc.Situacao=(Gerador_Rota.eSituacao)Convert.ToInt32(dr["situacao"]);
            if(dr["etapas_antigas"]!=DBNull.Value)
                objSinc.Etapas_Antigas=Convert.ToString(dr["etapas_antigas"]);
            if(dr["acao"]!=DBNull.Value)
                objSinc.Acao=Convert.ToString(dr["acao"]);
            return(objSinc);
        }
    }
}
