# make        builds the program, the setup library, the stand-ins (stubs/) and the tests into build/
# make test   builds all of that and runs the tests (needs an X display: see README.md)
DOTNET ?= dotnet
export LD_LIBRARY_PATH := $(CURDIR)/build:$(LD_LIBRARY_PATH)

all:
	$(MAKE) -C stubs
	$(DOTNET) build tests/MaxTo.Tests.csproj
	$(DOTNET) build stubs/InstallerHost/InstallerHost.csproj

test: all
	rm -rf build/test-config build/test-registry
	cd build/tests && XDG_CONFIG_HOME=$(CURDIR)/build/test-config MONO_REGISTRY_PATH=$(CURDIR)/build/test-registry mono xunit.console.exe MaxTo.Tests.dll -noshadow -parallel none

.PHONY: all test
