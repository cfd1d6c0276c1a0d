/*
 * Gives each new fieldset an empty field set before any constructor runs.
 */
using System.Collections.Generic;
using Iesi.Collections.Generic;

namespace Contour.Addons.CourierSupport.EntityClasses {
	public partial class Uffieldset {
	    private ISet<Uffield> _uffields = new HashSet<Uffield>();
	}
}
