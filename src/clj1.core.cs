/*
 * Routes object methods of core and the program entry point to Clojure functions in namespace
 * clj1.core, which the static constructor loads first. Each override reads a private Var named
 * after the method with a leading dash. If that Var holds a function, it is called with this and
 * any argument, and its result is cast to the return type. Otherwise the base Object behaviour
 * runs.
 */
namespace clj1 {
	///<summary>
	///Class representing the Clojure namespace clj1.core
	///</summary>
	public class core {
		static core() {
			// Loads the namespace source so the dash-prefixed functions can be bound before any
			// override reads its Var.
			clojure.lang.RT.var("clojure.core", "load").invoke("/clj1/core");
		}
	
		private static readonly clojure.lang.Var ToString__var = clojure.lang.Var.internPrivate("clj1.core", "-ToString");

		public override System.String ToString() {
			var v = clj1.core.ToString__var;
			// An unbound Var and a Var holding nil both give null, which selects the base
			// implementation.
			object f = v.isBound? v.get() : null;
			return (System.String) (f == null? base.ToString() : ((clojure.lang.IFn)f).invoke(this));
		}

		private static readonly clojure.lang.Var Equals__var = clojure.lang.Var.internPrivate("clj1.core", "-Equals");

		public override System.Boolean Equals(System.Object o) {
			var v = clj1.core.Equals__var;
			object f = v.isBound? v.get() : null;
			// The cast unboxes the function's result, so a non-boolean result throws
			// InvalidCastException.
			return (System.Boolean) (f == null? base.Equals(o) : ((clojure.lang.IFn)f).invoke(this, o));
		}

		private static readonly clojure.lang.Var GetHashCode__var = clojure.lang.Var.internPrivate("clj1.core", "-GetHashCode");

		public override System.Int32 GetHashCode() {
			var v = clj1.core.GetHashCode__var;
			object f = v.isBound? v.get() : null;
			return (System.Int32) (f == null? base.GetHashCode() : ((clojure.lang.IFn)f).invoke(this));
		}

		private static readonly clojure.lang.Var GetType__var = clojure.lang.Var.internPrivate("clj1.core", "-GetType");

		/// <summary>
		/// Declared new rather than override, so the Clojure function is reached only through a
		/// core-typed reference.
		/// </summary>
		public new virtual System.Type GetType() {
			var v = clj1.core.GetType__var;
			object f = v.isBound? v.get() : null;
			return (System.Type) (f == null? base.GetType() : ((clojure.lang.IFn)f).invoke(this));
		}

		private static readonly clojure.lang.Var Finalize__var = clojure.lang.Var.internPrivate("clj1.core", "-Finalize");

		private static readonly clojure.lang.Var MemberwiseClone__var = clojure.lang.Var.internPrivate("clj1.core", "-MemberwiseClone");

		private static readonly clojure.lang.Var main__var = clojure.lang.Var.internPrivate("clj1.core", "-main");

		public static void Main(System.String[] args) {
			var v = clj1.core.main__var;
			object f = v.isBound? v.get() : null;
			// applyTo passes each argument string as a separate argument to -main.
			if (f != null) ((clojure.lang.IFn)f).applyTo(clojure.lang.RT.seq(args));
			else throw new System.NotImplementedException("clj1.core.-main");
		}
	}
}
