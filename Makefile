pic2sui.exe: src/pic2sui.cs
	mcs -r:System.Drawing -out:$@ $<

test: pic2sui.exe
	mcs -r:System.Drawing -out:tests/test.exe tests/test.cs
	mono tests/test.exe

.PHONY: test
