using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto dos dados da importacao do pedido compra
    /// </summary>
    public class clsPedido_Compra_Dados_Importacao
    {
        #region Enumerações
            /// <summary>
            /// Tipos de transporte
            /// </summary>
            public enum eTipo_Transporte
            {
                /// <summary>
                /// Zero is the default for Tipo_Transporte and stands for "no transport type
                /// chosen", so renumbering these members changes what stored values map to.
                /// </summary>
                Nenhum=0,
                Aereo=1,
                Martitimo=2
            }
        #endregion

        #region Atributos + Construtores

            /// <summary>
            /// DateTime cannot be null, so DateTime.MinValue in the backing field is what marks an
            /// arrival forecast that has not been set.
            /// </summary>
            public System.DateTime Data_Previsao_Chegada
            {
                set { myData_Previsao_Chegada = value; }
                get { return myData_Previsao_Chegada; }
            }
        
            /// <summary>
            /// DateTime.MinValue in the backing field marks a shipment forecast that has not been
            /// set; callers must test for it rather than for null.
            /// </summary>
            public System.DateTime Data_Previsao_Embarque
            {
                set { myData_Previsao_Embarque = value; }
                get { return myData_Previsao_Embarque; }
            }
        

            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Agente_Carga, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Agente_Carga { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Telefone, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Telefone { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_FAX, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String FAX { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_EMail, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String EMail { set; get; } = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Transportadora, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Transportadora { set; get; }  = string.Empty;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Tipo_Transporte, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public eTipo_Transporte Tipo_Transporte { set; get; } = eTipo_Transporte.Nenhum;
            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Canal, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Canal { set; get; } = string.Empty;

            /// <summary>
            /// Initialised to DateTime.MinValue so that a new object carries no shipment date until
            /// one is assigned.
            /// </summary>
            private System.DateTime myData_Previsao_Embarque = DateTime.MinValue;

            private DateTime myData_Previsao_Chegada = DateTime.MinValue;

            /// <summary>
            /// --------------------------------------------------------------------------------
            /// Atributo m_Observacoes, pertence a uma Propriedade de Get Atribuição Get e Set
            /// de acordo com regras de negócio.
            /// 
            /// </summary>
            public System.String Observacoes { set; get; } = string.Empty;

        /// <summary>
        /// --------------------------------------------------------------------------------
        /// Construtor 
        /// </summary>
        public clsPedido_Compra_Dados_Importacao()
        {
           
        }


        #endregion
    }
}
