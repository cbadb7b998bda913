/*
 * Registro_0000 holds the company's identification line and fourteen lists of subordinate records,
 * one list per record type. The constructor creates every list empty, and get-only properties hand
 * out those same list instances, so callers fill them directly. Eight Existe_Registro methods each
 * scan one list by a key field and stop at the first match. ToString renders only this record's
 * own two fields as a pipe-delimited line and does not write the child lists.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 0000 - Identificação da Empresa
    /// Esse registro contém somente o CNPJ da empresa escriturada.
    /// </summary>
    public class Registro_0000
    {
        #region Propriedades

        /// <summary>
        /// Fixed record code, written as the first field by ToString; the private setter keeps
        /// callers from changing it.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0000";
        
        public string Inscricao_Empresa { get; set; }

        // Listas de subregistros
        private List<Registro_0020> mvarRegistros_0020;
        private List<Registro_0021> mvarRegistros_0021;
        private List<Registro_0030> mvarRegistros_0030;
        private List<Registro_0100> mvarRegistros_0100;
        private List<Registro_0110> mvarRegistros_0110;
        private List<Registro_0120> mvarRegistros_0120;
        private List<Registro_0115> mvarRegistros_0115;
        private List<Registro_0130> mvarRegistros_0130;
        private List<Registro_0160> mvarRegistros_0160;
        private List<Registro_0200> mvarRegistros_0200;
        private List<Registro_0220> mvarRegistros_0220;
        private List<Registro_0230> mvarRegistros_0230;
        private List<Registro_0240> mvarRegistros_0240;
        private List<Registro_1000> mvarRegistros_1000;

        #endregion

        #region Construtor

        /// <summary>
        /// Every list is created here, so the properties below never return null, and a lookup on a
        /// new instance returns false.
        /// </summary>
        public Registro_0000()
        {
            mvarRegistros_0020 = new List<Registro_0020>();
            mvarRegistros_0021 = new List<Registro_0021>();
            mvarRegistros_0030 = new List<Registro_0030>();
            mvarRegistros_0100 = new List<Registro_0100>();
            mvarRegistros_0110 = new List<Registro_0110>();
            mvarRegistros_0120 = new List<Registro_0120>();
            mvarRegistros_0115 = new List<Registro_0115>();
            mvarRegistros_0130 = new List<Registro_0130>();
            mvarRegistros_0160 = new List<Registro_0160>();
            mvarRegistros_0200 = new List<Registro_0200>();
            mvarRegistros_0220 = new List<Registro_0220>();
            mvarRegistros_0230 = new List<Registro_0230>();
            mvarRegistros_0240 = new List<Registro_0240>();
            mvarRegistros_1000 = new List<Registro_1000>();
        }

        #endregion

        #region Propriedades das Listas

        /// <summary>
        /// Each property returns the field itself rather than a copy, so records added or removed
        /// through it change this record's list. With no setter, a list can be emptied but not
        /// replaced.
        /// </summary>
        public List<Registro_0020> Registros_0020 => mvarRegistros_0020;
        public List<Registro_0021> Registros_0021 => mvarRegistros_0021;
        public List<Registro_0030> Registros_0030 => mvarRegistros_0030;
        public List<Registro_0100> Registros_0100 => mvarRegistros_0100;
        public List<Registro_0110> Registros_0110 => mvarRegistros_0110;
        public List<Registro_0120> Registros_0120 => mvarRegistros_0120;
        public List<Registro_0115> Registros_0115 => mvarRegistros_0115;
        public List<Registro_0130> Registros_0130 => mvarRegistros_0130;
        public List<Registro_0160> Registros_0160 => mvarRegistros_0160;
        public List<Registro_0200> Registros_0200 => mvarRegistros_0200;
        public List<Registro_0220> Registros_0220 => mvarRegistros_0220;
        public List<Registro_0230> Registros_0230 => mvarRegistros_0230;
        public List<Registro_0240> Registros_0240 => mvarRegistros_0240;
        public List<Registro_1000> Registros_1000 => mvarRegistros_1000;

        #endregion

        #region Métodos de Consulta

        /// <summary>
        /// Linear scan comparing the stored Inscricao with the argument after trimming it; the
        /// stored value is not trimmed, so a stored " 123" never matches. Trim is evaluated only
        /// inside the loop, so an empty list returns false even for a null argument, while a
        /// non-empty list throws NullReferenceException on null.
        /// </summary>
        public bool Existe_Registro_0020(string sCNPJ)
        {
            foreach (var item in mvarRegistros_0020)
            {
                if (item.Inscricao == sCNPJ.Trim())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan as the 0020 lookup, matching Codigo_Produto against the trimmed argument with
        /// the same null behaviour.
        /// </summary>
        public bool Existe_Registro_0100(string sCodigo)
        {
            foreach (var item in mvarRegistros_0100)
            {
                if (item.Codigo_Produto == sCodigo.Trim())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan, matching Codigo_Reduzido against the trimmed argument.
        /// </summary>
        public bool Existe_Registro_0160(string sCodigo)
        {
            foreach (var item in mvarRegistros_0160)
            {
                if (item.Codigo_Reduzido == sCodigo.Trim())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the 0100 and 0160 lookups, the argument is compared as given, so "ABC " does not
        /// match a stored "ABC".
        /// </summary>
        public bool Existe_Registro_0200(string sCodigo)
        {
            foreach (var item in mvarRegistros_0200)
            {
                if (item.Codigo_Reduzido == sCodigo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Integer equality on Codigo, so whitespace and null cannot arise here.
        /// </summary>
        public bool Existe_Registro_0220(int iCodigo)
        {
            foreach (var item in mvarRegistros_0220)
            {
                if (item.Codigo == iCodigo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Despite the parameter's prefix, this is a string compared exactly, without trimming.
        /// </summary>
        public bool Existe_Registro_0230(string iCodigo)
        {
            foreach (var item in mvarRegistros_0230)
            {
                if (item.Codigo == iCodigo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Exact string comparison on Codigo, as in the 0230 lookup.
        /// </summary>
        public bool Existe_Registro_0240(string iCodigo)
        {
            foreach (var item in mvarRegistros_0240)
            {
                if (item.Codigo == iCodigo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matches on Numero_Documento by integer equality; the first equal record ends the scan.
        /// </summary>
        public bool Existe_Registro_1000(int iNumero)
        {
            foreach (var item in mvarRegistros_1000)
            {
                if (item.Numero_Documento == iNumero)
                    return true;
            }
            return false;
        }

        #endregion

        #region Métodos de Gravação

        /// <summary>
        /// Produces a leading pipe and then each field followed by a pipe. An Inscricao_Empresa of
        /// "123" gives "|0000|123|", and null gives "|0000||" because concatenating null adds
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            var registro = "|";
            registro += Identificacao_Registro + "|";
            registro += Inscricao_Empresa + "|";
            return registro;
        }
        #endregion
    }
}
