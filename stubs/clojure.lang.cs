// Stand-in for the ClojureCLR runtime (clojure.lang), which no registry here serves: the members
// clj1.core calls, and a reader and evaluator for just the forms its script module uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace clojure.lang {
	public interface IFn {
		object invoke(params object[] args);
		object applyTo(ISeq args);
	}

	public interface ISeq : IEnumerable<object> {
	}

	class Seq(IEnumerable<object> items) : List<object>(items), ISeq;

	record Symbol(string name);

	class Fn(Func<object[], object> body) : IFn {
		public object invoke(params object[] args) => body(args);
		public object applyTo(ISeq args) => body(args?.ToArray() ?? []);
	}

	public class Var : IFn {
		static readonly Dictionary<(string, string), Var> vars = new();
		object root;

		/// <summary>
		/// A root bound to null counts as unbound here, whereas in Clojure a var whose root is
		/// bound to nil is still bound.
		/// </summary>
		public bool isBound => root != null;

		public static Var internPrivate(string ns, string name) {
			return vars.TryGetValue((ns, name), out var v)? v : vars[(ns, name)] = new Var();
		}

		public object get() => root;
		public void bindRoot(object value) => root = value;

		public object invoke(params object[] args) => ((IFn)root).invoke(args);
		public object applyTo(ISeq args) => ((IFn)root).applyTo(args);
	}

	public static class RT {
		static string ns = "user";

		static RT() {
			// This load reads only a .clj file under the application base directory and does not
			// search Clojure's load path or compiled assemblies.
			var("clojure.core", "load").bindRoot(new Fn(a => {
				var text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, a[0].ToString().TrimStart('/') + ".clj"));
				var tokens = Regex.Matches(text, "[()\\[\\]]|\"[^\"]*\"|[^\\s()\\[\\]\"]+").Select(m => m.Value).GetEnumerator();
				while (tokens.MoveNext()) eval(read(tokens), null);
				return null;
			}));
			var("clojure.core", "println").bindRoot(new Fn(a => {
				Console.Out.WriteLine(string.Join(" ", a));
				return null;
			}));
			var("clojure.core", "apply").bindRoot(new Fn(a => ((IFn)a[0]).applyTo(seq(a[1..^1].Concat((IEnumerable<object>)a[^1] ?? [])))));
		}

		public static Var var(string ns, string name) => Var.internPrivate(ns, name);

		/// <summary>
		/// A null collection throws here, while Clojure's RT.seq returns null for it.
		/// </summary>
		public static ISeq seq(object coll) {
			var items = ((System.Collections.IEnumerable)coll).Cast<object>().ToList();
			return items.Count == 0? null : new Seq(items);
		}

		static object read(IEnumerator<string> tokens) {
			var token = tokens.Current;
			if (token != "(" && token != "[") return token[0] == '"'? token.Trim('"') : new Symbol(token);
			var items = new List<object>();
			while (tokens.MoveNext() && tokens.Current != ")" && tokens.Current != "]") items.Add(read(tokens));
			return token == "("? items : items.ToArray();
		}

		static object eval(object form, Dictionary<string, object> locals) {
			if (form is Symbol s) {
				if (locals != null && locals.TryGetValue(s.name, out var value)) return value;
				return var(ns, s.name).get() ?? var("clojure.core", s.name).get();
			}
			if (form is not List<object> list) return form;
			var head = (list[0] as Symbol)?.name;
			if (head == "ns") {
				ns = ((Symbol)list[1]).name;
			} else if (head == "defn") {
				var parameters = ((object[])list[2]).Select(p => ((Symbol)p).name).ToList();
				var rest = parameters.IndexOf("&");
				var(ns, ((Symbol)list[1]).name).bindRoot(new Fn(args => {
					var bound = new Dictionary<string, object>();
					for (int i = 0; i < parameters.Count && i != rest; i++) bound[parameters[i]] = args[i];
					if (rest >= 0) bound[parameters[rest + 1]] = seq(args[rest..]);
					object result = null;
					foreach (var f in list.Skip(3)) result = eval(f, bound);
					return result;
				}));
			} else {
				return ((IFn)eval(list[0], locals)).invoke(list.Skip(1).Select(f => eval(f, locals)).ToArray());
			}
			return null;
		}
	}
}
