(ns clj1.core)

(defn -main [& args]
	(apply println "Hello," args))
