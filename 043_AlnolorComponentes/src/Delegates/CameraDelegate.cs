/*
 * Delegate taking a sender and a CameraErroEvento; CameraErroDelegate has the same signature but
 * is a separate, non-interchangeable type.
 */
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Delegates;

public delegate void CameraDelegate(object sender, CameraErroEvento e);
