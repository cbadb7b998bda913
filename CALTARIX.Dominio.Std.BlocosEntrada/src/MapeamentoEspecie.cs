/*
 * Plain data holder with five settable properties and no logic or validation.
 */
namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    class MapeamentoEspecie
    {
        public int CodiEsp { get; set; }
        public int ModeEsp { get; set; }
        public string OrigemRe { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero.
        /// </summary>
        public int? CodigoM { get; set; }
        public int? TipoEsp { get; set; }
    }
}
