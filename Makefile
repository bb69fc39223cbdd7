MCS = mcs -sdk:4.8 -r:bin/Engine.dll

all: bin/Esempio.exe

bin/Engine.dll: stubs/Engine.cs
	mkdir -p bin
	mcs -sdk:4.8 -target:library -out:$@ $<

bin/ImportaSicard.dll: src/Importer.cs bin/Engine.dll
	$(MCS) -target:library -r:System.Windows.Forms -out:$@ $<

bin/Esempio.exe: example/Esempio.cs bin/ImportaSicard.dll
	$(MCS) -r:bin/ImportaSicard.dll -out:$@ $<

bin/Test.exe: tests/Test.cs bin/ImportaSicard.dll
	$(MCS) -r:bin/ImportaSicard.dll -r:System.Windows.Forms -out:$@ $<

test: all bin/Test.exe
	xvfb-run -a mono bin/Test.exe

.PHONY: all test
