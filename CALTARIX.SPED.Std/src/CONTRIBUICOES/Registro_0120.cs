/*
 * Stores record "0120" with two trimmed text fields and writes them as a pipe-delimited line. The
 * setters throw on a bad length, so a rejected value never reaches the fields.
 */
using System;

namespace CALTARIX.SPED.Std.CONTRIBUICOES
{
    public class Registro_0120
    {
        #region Atributos

        string mvarREG;
        string mvarMES_REFER;
        string mvarINF_COMP;
        #endregion

        #region Construtores

        public Registro_0120()
        {
            this.mvarREG = "0120";
        }

        #endregion

        #region Métodos Públicos

        #region Setters Only

        public string MES_REFER
        {
            set
            {

                // After trimming, an empty value is accepted and any other value must be exactly 6
                // characters long: "123456" passes and "12345" throws. A null value fails earlier,
                // at Trim, with a NullReferenceException.
                value = value.Trim();
                if (value.Length > 0 && value.Length != 6)
                {
                    throw new Exception("Tamanho deve ser 3 caracteres = mmyyyy");
                }

                mvarMES_REFER = value;
            }
        }

        public string INF_COMP
        {
            set
            {
                value = value.Trim();
                // Trimmed text of up to 90 characters, including an empty string, is kept; 91 or
                // more characters throws.
                if (value.Length > 90)
                {
                    throw new Exception("Tamnho máximo deve ser 90 caracter");
                }

                mvarINF_COMP = value;
            }
        }

        #endregion

        public override string ToString ()
        {
            // Fields that were never set concatenate as empty text, so a fresh instance yields
            // "|0120|||".
            return Funcoes.Texto.Remover_Acentos

                (

                "|" + 
                this.mvarREG + "|" + 
                this.mvarMES_REFER + "|" + 
                this.mvarINF_COMP + "|"
                
                );

        }

        #endregion
    }
}
