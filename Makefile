# Builds the program and the helper that the stand-in modem needs, and runs every test.
test: stubs/ptyshim.so
	LD_PRELOAD=$(CURDIR)/stubs/ptyshim.so xvfb-run -a dotnet test tests

build: stubs/ptyshim.so
	dotnet build src

stubs/ptyshim.so: stubs/ptyshim.c
	gcc -shared -fPIC -o $@ $< -ldl

.PHONY: test build
