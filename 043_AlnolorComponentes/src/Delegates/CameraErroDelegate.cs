/*
 * Delegate type for handlers taking a sender and a CameraErroEvento.
 */
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Delegates;

public delegate void CameraErroDelegate(object sender, CameraErroEvento e);
