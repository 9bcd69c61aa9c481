using System.Linq;
using EntidadesPaludismo;
using WSPaludismo.Presenter;

namespace BL.objetosBL.Android_App.seguridad
{
    public class catUsuario_WS_Service
    {
        public catUsuario GetUsuarioById(int id)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catUsuario.FirstOrDefault(x => x.catUsuarioId == id);
            }
        }

        /// <summary>
        /// El usuario activo con ese login cuya contraseña guardada, descifrada, es la dada; si no, null.
        /// </summary>
        public dynamic GetUsuarioByCredenciales(string login, string pass)
        {
            using (var db = new DBPaludismoEntities())
            {
                var usuario = db.catUsuario.FirstOrDefault(x => x.catUsuarioLogin == login);
                return Codigo(usuario, pass) == 500 ? usuario : null;
            }
        }

        /// <summary>
        /// 500 el usuario existe y la contraseña es correcta, 459 no existe el login,
        /// 460 el usuario está inactivo, 461 la contraseña es incorrecta.
        /// </summary>
        public int ExisteUsuarioByCredenciales(string login, string pass)
        {
            using (var db = new DBPaludismoEntities())
            {
                return Codigo(db.catUsuario.FirstOrDefault(x => x.catUsuarioLogin == login), pass);
            }
        }

        private static int Codigo(catUsuario usuario, string pass)
        {
            if (usuario == null)
            {
                return 459;
            }
            if (!usuario.catUsuarioEstatus)
            {
                return 460;
            }
            string clave = LoginPresenter.Desencriptar(usuario.catUsuarioPassword);
            return clave != null && clave == pass ? 500 : 461;
        }
    }
}
