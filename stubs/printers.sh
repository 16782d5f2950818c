#!/usr/bin/env bash
# stubs/printers.sh — stand-in for the label and document printers this
# machine lacks, set up from Debian's packages (cups, cups-client, cups-bsd,
# printer-driver-cups-pdf). Run as root; idempotent; exits non-zero on failure.
#
# What it sets up:
#   * cupsd (/usr/sbin/cupsd, started if the scheduler is not running).
#   * Queue "PDF": cups-pdf backend (cups-pdf:/), PPD CUPS-PDF_opt.ppd from
#     printer-driver-cups-pdf. Each job becomes a PDF in the job owner's
#     ${HOME}/PDF (Out ${HOME}/PDF in /etc/cups/cups-pdf.conf): jobs sent as
#     root (as here) land in /root/PDF/ (mode 0600), named
#     "<mangled job title>-job_<id>.pdf", e.g. stdin-job_3.pdf for
#     `echo hello | lp -d PDF`; take the newest *.pdf there rather than
#     guessing the name. Jobs from users unknown to the system would go to
#     /var/spool/cups-pdf/ANONYMOUS/.
#   * Queue "LABEL": raw queue whose backend is /usr/lib/cups/backend/labelfile
#     (root, mode 0700, so CUPS runs it as root). It appends each job's bytes,
#     unchanged, to $LABEL_OUT (default /tmp/label-printer.out; `lp -n N`
#     appends N copies); the path is baked into the backend when this script
#     installs it, and the file is created root-owned, mode 0666, never
#     truncated by this script.
#   * PDF is made the default printer (lpadmin -d PDF).
#
# Usage: [LABEL_OUT=/path/file] bash stubs/printers.sh
# Try:   lp -d LABEL -o raw FILE      (bytes appended to $LABEL_OUT)
#        echo hello | lp -d PDF       (PDF written to ~/PDF, /root/PDF as root)
set -euo pipefail

LABEL_OUT="${LABEL_OUT:-/tmp/label-printer.out}"
BACKEND=/usr/lib/cups/backend/labelfile
PACKAGES=(cups cups-client cups-bsd printer-driver-cups-pdf)

die() { echo "printers.sh: $*" >&2; exit 1; }

[ "$(id -u)" -eq 0 ] || die "must run as root"
case "$LABEL_OUT" in
  /*) ;;
  *) die "LABEL_OUT must be an absolute path (got '$LABEL_OUT')" ;;
esac
case "$LABEL_OUT" in *"'"*|*$'\n'*) die "LABEL_OUT must not contain quotes or newlines" ;; esac

# 1. Packages (apt only when something is missing).
missing=()
for p in "${PACKAGES[@]}"; do
  if [ "$(dpkg-query -W -f='${Status}' "$p" 2>/dev/null || true)" != "install ok installed" ]; then
    missing+=("$p")
  fi
done
if [ "${#missing[@]}" -gt 0 ]; then
  echo "printers.sh: installing ${missing[*]}"
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends "${missing[@]}"
fi

# 2. Scheduler.
scheduler_up() { [ "$(lpstat -r 2>/dev/null || true)" = "scheduler is running" ]; }
cupsd_alive() { ps -C cupsd -o stat= 2>/dev/null | grep -qv '^Z'; }  # zombies don't count
if ! scheduler_up; then
  started=
  for _ in $(seq 1 100); do
    scheduler_up && break
    # Start cupsd once no cupsd process is left (one may still be exiting).
    if [ -z "$started" ] && ! cupsd_alive; then
      mkdir -p /run/cups
      /usr/sbin/cupsd || die "cupsd failed to start (see /var/log/cups/error_log)"
      started=1
    fi
    sleep 0.2
  done
  scheduler_up || die "CUPS scheduler not running after 20 s (see /var/log/cups/error_log)"
fi

# 3. PDF queue on cups-pdf.
model="$(lpinfo -m 2>/dev/null | awk '$1 ~ /CUPS-PDF_opt\.ppd$/ {print $1; exit}')"
if [ -n "$model" ]; then
  lpadmin -p PDF -E -v cups-pdf:/ -m "$model" -D "PDF printer (cups-pdf)"
elif [ -f /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd ]; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -D "PDF printer (cups-pdf)"
else
  die "no CUPS-PDF PPD found (is printer-driver-cups-pdf installed?)"
fi

# 4. Label backend and raw LABEL queue.
tmp="$(mktemp "$BACKEND.XXXXXX")"
cat >"$tmp" <<EOF
#!/bin/sh
# CUPS backend installed by stubs/printers.sh: appends each job's data to a file.
OUT='$LABEL_OUT'
if [ \$# -eq 0 ]; then echo 'direct labelfile "Unknown" "Label file printer"'; exit 0; fi
[ \$# -ge 5 ] || { echo "Usage: labelfile job user title copies options [file]" >&2; exit 1; }
if [ -n "\$6" ]; then
  n="\$4"; [ "\$n" -ge 1 ] 2>/dev/null || n=1
  while [ "\$n" -gt 0 ]; do cat -- "\$6" >>"\$OUT" || exit 1; n=\$((n - 1)); done
else
  cat >>"\$OUT" || exit 1
fi
exit 0
EOF
chown root:root "$tmp"
chmod 0700 "$tmp"
mv -f "$tmp" "$BACKEND"

mkdir -p "$(dirname "$LABEL_OUT")"
touch "$LABEL_OUT"
chown root:root "$LABEL_OUT"
chmod 0666 "$LABEL_OUT"

if ! lpadmin -p LABEL -E -v labelfile:/ -m raw -D "Label printer (raw, to $LABEL_OUT)" 2>/dev/null; then
  lpadmin -p LABEL -E -v labelfile:/ -D "Label printer (raw, to $LABEL_OUT)"
fi

# 5. Default printer.
lpadmin -d PDF

lpstat -v PDF LABEL >/dev/null || die "queues PDF/LABEL not found after setup"
echo "printers.sh: queues ready: PDF (-> ~/PDF), LABEL (-> $LABEL_OUT); default PDF"
