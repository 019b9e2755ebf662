# Builds the program and runs every test.
test:
	xvfb-run -a dotnet test tests

build:
	dotnet build src

.PHONY: test build
